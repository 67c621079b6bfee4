/*
 * Plain stand-in for the host program's side, not the host itself: a form made from page image
 * files, variable bindings, a dispatch, an expression interpreter that fills in {Name} from the
 * form's values or else the bindings', a plug-in host that hands it out, and a console log. The
 * example and the tests play the host with these.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using BralaNor.Integration.Sdk;
using BralaNor.Transformer.Sdk;

namespace BralaNor.Sdk.Host
{
    /// <summary>
    /// A submitted form whose pages are image files. Its values are FormDataId and, for each page
    /// N from 1, PageN@DataPath: the folder that page's image file is in.
    /// </summary>
    public class ImageFileForm : ISentFormData
    {
        private string[] _imagePaths;

        public ImageFileForm(string pFormDataId, params string[] pImagePaths)
        {
            _imagePaths = pImagePaths;
            Values = new Dictionary<string, string>();
            Values["FormDataId"] = pFormDataId;
            for (int i = 0; i < pImagePaths.Length; i++)
            {
                Values[string.Format("Page{0}@DataPath", i + 1)] = Path.GetDirectoryName(Path.GetFullPath(pImagePaths[i]));
            }
        }

        public IDictionary<string, string> Values { get; private set; }

        public byte[] GetPageImage(int pPageIndex)
        {
            return pPageIndex >= 0 && pPageIndex < _imagePaths.Length ? File.ReadAllBytes(_imagePaths[pPageIndex]) : null;
        }
    }

    /// <summary>
    /// Named variables for one run.
    /// </summary>
    public class VariableBindings : IVariableBindings
    {
        public IDictionary<string, string> Values { get; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// A dispatch over a list of forms.
    /// </summary>
    public class Dispatch : IDispatch
    {
        public Dispatch(params ISentFormData[] pForms)
        {
            Forms = new List<ISentFormData>(pForms);
        }

        public IList<ISentFormData> Forms { get; private set; }
    }

    /// <summary>
    /// Replaces each {Name} with the form's value of that name, or else the bindings' value; a name
    /// found in neither stays as written.
    /// </summary>
    public class FormExpressionInterpreter : IFormExpressionInterpreter
    {
        public string Interpolate(string pExpression, ISentFormData pForm, IVariableBindings pEnvironment)
        {
            ImageFileForm form = pForm as ImageFileForm;
            VariableBindings bindings = pEnvironment as VariableBindings;
            return Regex.Replace(pExpression, @"\{([^{}]*)\}", match =>
            {
                string value;
                if (form != null && form.Values.TryGetValue(match.Groups[1].Value, out value))
                {
                    return value;
                }
                if (bindings != null && bindings.Values.TryGetValue(match.Groups[1].Value, out value))
                {
                    return value;
                }
                return match.Value;
            });
        }
    }

    /// <summary>
    /// Hands its plug-ins the expression interpreter.
    /// </summary>
    public class PluginHost : IPluginHost
    {
        public IFormExpressionInterpreter FormExpressionInterpreter { get; } = new FormExpressionInterpreter();
    }

    /// <summary>
    /// Prints "Level: message" lines to the console.
    /// </summary>
    public class ConsoleLogWriter : ILogWriter
    {
        public void Log(string pMessage, LogLevel pLevel)
        {
            Console.WriteLine("{0}: {1}", pLevel, pMessage);
        }
    }
}
