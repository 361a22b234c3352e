/*
 * Static helpers shared across the program: reading embedded resources and string tables, turning
 * paths into file URIs and back, building SQL-style WHERE fragments from literal values, and
 * pumping the Windows Forms message loop. The condition builders compose: CreateInCondition and
 * CreateNotInCondition pass each value through QualifyWhereCondition, and ConnectConditions joins
 * finished fragments with AND. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Resources;

namespace Privano.Neo
{
    /// <summary>
    /// PRIVANO NEO Utility functions summary. 
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// PRIVANO NEO Xml schema stream.
        /// </summary>
        /// <param name="nameSpace">nameSpace</param>
        /// <param name="schemaFile">schemaFile</param>
        public static Stream GetSchemaStream(String nameSpace, String schemaFile)
        {
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            ResourceManager resourceManager = new ResourceManager(nameSpace, assembly);

            // The manifest name is the namespace and file joined by a dot, so namespace A.B and
            // file x.xsd give A.B.x.xsd; a name not found in the executing assembly yields a null
            // stream.
            return assembly.GetManifestResourceStream(nameSpace + "." + schemaFile);            
        }

        /// <summary>
        /// PRIVANO NEO String Table
        /// </summary>
        /// <param name="nameSpace">nameSpace</param>
        /// <param name="key">key</param>
        public static String GetStringTable(String nameSpace, String key)
        {
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            ResourceManager resourceManager = new ResourceManager(nameSpace, assembly);

            // Looks the key up in the resource set whose base name is nameSpace in this assembly;
            // an unknown key gives null.
            return resourceManager.GetString(key);
        }

        /// <summary>
        /// Get stream from Name
        /// Name can be:
        /// + Image.CheckEnabled.BinaryCheck.Apply_Out.png
        /// Resources folder is implicit from current caller.
        /// </summary>
        public static Stream GetStreamFromNamespaceResources(String resourceName)
        {
            // Frame 0 is this method, so frame 1 is the direct caller, whose declaring type
            // decides both the namespace prefix and the assembly searched.
            StackTrace stackTrace = new StackTrace();

            String callerNamespaceName = stackTrace.GetFrame(1).GetMethod().DeclaringType.Namespace;

            // A caller in namespace X asking for a.png reads X.Resources.a.png from the caller's
            // own assembly.
            return stackTrace.GetFrame(1).GetMethod().DeclaringType.Assembly.GetManifestResourceStream(String.Format("{0}.Resources.{1}", callerNamespaceName, resourceName));
        }

        /// <summary>
        /// Escape file uri.
        /// </summary>
        public static String EscapeFileUri(String path)
        {
            try
            {
                return String.Format("file:///{0}", Uri.EscapeDataString(path));
            }
            catch 
            {
                return path;
            }
        }

        /// <summary>
        /// Unescape file uri.
        /// </summary>
        public static String UnescapeFileUri(String uri)
        {
            try
            {                
                String fileHeader = "file:///";

                return Uri.UnescapeDataString(uri.Replace(fileHeader, String.Empty));
            }
            catch
            {
                return uri;
            }
        }

        /// <summary>
        /// Qualify where conditon.
        /// </summary>
        /// <param name="format">{0}='value1' AND {1}='value2'</param>
        /// <param name="values">new string[2] {"id", "name"}</param>
        public static String QualifyWhereCondition(String format, params String[] values)
        {
            String[] qualifiedValues = new String[values.Length];

            for (int i = 0; i < values.Length; ++i)
            {
                // Doubling single quotes keeps each value inside its quoted literal: O'Neil
                // becomes O''Neil.
                qualifiedValues[i] = values[i].Replace("'", "''");
            }

            return String.Format(format, qualifiedValues);
        }

        public static String CreateInCondition(String column, params String[] values)
        {
            return createInCondition(false, column, values);
        }

        public static String CreateNotInCondition(String column, params String[] values)
        {
            return createInCondition(true, column, values);
        }

        private static String createInCondition(bool not, String column, params String[] values)
        {
            String NOT = (not) ? "NOT" : String.Empty;

            StringBuilder result = new StringBuilder();

            // Without NOT the text has two spaces before IN, as in id  IN (.
            result.Append(String.Format("{0} {1} IN (", column, NOT));

            foreach (string value in values)
            {
                result.Append(QualifyWhereCondition("'{0}',", value));
            }

            // Drops the comma left after the last value, so values 1 and 2 give id  IN ('1','2').
            result.Remove(result.Length - 1, 1);

            result.Append(")");

            return result.ToString();
        }

        /// <summary>
        /// Connect one conditon to another.
        /// </summary>
        public static String ConnectConditions(params String[] conditions)
        {
            StringBuilder result = new StringBuilder();

            // No conditions give an empty string; a single condition is returned as it is.
            if (conditions.Length != 0)
            {
                result.Append(conditions[0]);

                for (int i = 1; i < conditions.Length; ++i)
                {
                    result.Append(String.Format(" AND {0}", conditions[i]));
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// For GUI view.
        /// </summary>
        public static void DoEvents()
        {
            // Handles pending window messages so the UI can repaint during long work on the UI
            // thread.
            Application.DoEvents();
        }

        public static String GetTextOfStatements(String name)
        {
            // Reads from the Statements resource rather than a namespace passed in; an unknown
            // name gives null.
            return Privano.Neo.Resources.Statements.ResourceManager.GetString(name);
        }
    }
}
