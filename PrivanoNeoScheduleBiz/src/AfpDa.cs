/*
 * Reads the flow index XML under the settings folder and reports which type a named flow has.
 * CheckIndex loads the file, or builds a Settings root with no Setting elements when the file is
 * absent. GetApplicationFlowType searches that root's Setting elements by Name and parses the Type
 * element into the enum.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Privano.Neo.Afp.DataAccess
{
    /// <summary>
    /// フローの索引 Settings\Afp\Index.xml(Settings/Setting に Name・User・Type)
    /// </summary>
    public class AfpDa
    {
        /// <summary>
        /// 索引ファイル名
        /// </summary>
        public const string IndexFile = "Index.xml";

        public static string IndexPath
        {
            get { return Path.Combine(Common.GetNeoRoot(), Common.FolderSettings, Common.FolderAFP, IndexFile); }
        }

        /// <summary>
        /// フローの索引。ファイルが無ければフローの無い索引
        /// </summary>
        public XDocument CheckIndex()
        {
            if (!File.Exists(IndexPath))
            {
                return new XDocument(new XElement("Settings"));
            }
            return XDocument.Load(IndexPath);
        }

        /// <summary>
        /// フローの種類。索引に無いフローは Unknown
        /// </summary>
        public ApplicationFlowTypes GetApplicationFlowType(string flow)
        {
            // The name match is exact and case-sensitive. If names repeat, the first Setting in
            // document order wins.
            XElement setting = CheckIndex().Root.Elements("Setting").FirstOrDefault(s => (string)s.Element("Name") == flow);
            ApplicationFlowTypes type;
            // A missing Type element gives a null string, which TryParse rejects, so that case
            // also falls back to Unknown.
            if (setting == null || !Enum.TryParse((string)setting.Element("Type"), out type))
            {
                return ApplicationFlowTypes.Unknown;
            }
            return type;
        }
    }
}
