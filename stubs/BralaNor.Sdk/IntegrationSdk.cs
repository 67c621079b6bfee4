/*
 * Stand-in for the plug-in host's SDK (BralaNor.Integration.Sdk), not the host's own code: the
 * plug-in contract and what the host offers a plug-in, only the members that the plug-ins here use.
 */
using System;
using System.Xml;
using BralaNor.Transformer.Sdk;

namespace BralaNor.Integration.Sdk
{
    /// <summary>
    /// The outcome of a plug-in step.
    /// </summary>
    public enum ProcessResult
    {
        Success,
        CommitFailed,
        EscalatedFailure
    }

    /// <summary>
    /// Turns an expression that names form values and variables into its text for one form.
    /// </summary>
    public interface IFormExpressionInterpreter
    {
        string Interpolate(string pExpression, ISentFormData pForm, IVariableBindings pEnvironment);
    }

    /// <summary>
    /// What the host offers the plug-ins it loads.
    /// </summary>
    public interface IPluginHost
    {
        IFormExpressionInterpreter FormExpressionInterpreter { get; }
    }

    /// <summary>
    /// A plug-in: the host calls Initialize once with its instance XML, Execute for a dispatch,
    /// then Commit, or Rollback when Execute failed, then Dispose.
    /// </summary>
    public interface IPlugin2 : IDisposable
    {
        void Initialize(IPluginHost pHost, XmlNode pInstanceData, ILogWriter pLog);

        ProcessResult Execute(IDispatch pData, IVariableBindings pEnvironment, ILogWriter pLog);

        ProcessResult Commit(ILogWriter pLog);

        void Rollback(ILogWriter pLog);
    }
}
