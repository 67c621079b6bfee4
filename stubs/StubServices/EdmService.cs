/*
 * Stand-in for the EDM web service's GetCompanyUsers, not the real service: it answers from
 * data/users.xml and checks no sign-in.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StubServices
{
    /// <summary>
    /// The EDM operations that the Edm client calls.
    /// </summary>
    public class EdmService
    {
        private string _dataFolder;

        public EdmService(string pDataFolder)
        {
            _dataFolder = pDataFolder;
        }

        /// <summary>
        /// The users of the company, none giving an empty array.
        /// </summary>
        public EdmUserInfo[] GetCompanyUsers(int pLoginCompanyId, string pUsername, string pPassword, int pCompanyId, string pClientProfileHash)
        {
            return XDocument.Load(Path.Combine(_dataFolder, "users.xml")).Root.Elements("user")
                .Where(u => (int)u.Attribute("companyId") == pCompanyId)
                .Select(u => new EdmUserInfo
                {
                    ID = Guid.Parse((string)u.Attribute("ID")),
                    FirstName = (string)u.Attribute("FirstName"),
                    LastName = (string)u.Attribute("LastName"),
                    Email = (string)u.Attribute("Email")
                })
                .ToArray();
        }
    }
}
