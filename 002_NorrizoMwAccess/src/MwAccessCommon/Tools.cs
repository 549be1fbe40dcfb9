/*
 * Collects static helpers used across the application: reading appSettings; building, saving,
 * reformatting and stripping namespaces from XML; building multi-part trade ids; two-digit year
 * handling; a persisted three-digit id counter; parsing and display formatting for decimals and
 * dates; null-tolerant SqlDataReader and DataRow extensions; and a depth-first topological sort
 * used to order DataSet tables by their relations. The rest assembles a diagnostic text report
 * about the machine from Environment, WMI, Windows Forms screens and the registry. Most helpers
 * are independent of each other. The shared state is the Random that seeds the id counter, the
 * saved IdGenerator setting, and the cached OS version that GetWindowsName and
 * GetSystemInformation both read through GetOSVersionFromRegistry.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Win32;

namespace Norrizo.MwAccess.MwAccessCommon
{
    public static class Tools
    {
        /// <summary>
        /// Shared generator, used by GetNewId to pick a starting value when the counter has no
        /// saved state yet.
        /// </summary>
        public static readonly Random Random = new Random();

        /// <summary>
        /// Treats a missing key and an empty value alike: both return defaultValue.
        /// </summary>
        public static string GetAppSetting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            else
                return value;
        }

        /// <summary>
        /// Because the default passed is null, a missing or empty setting raises an
        /// ApplicationException naming the key.
        /// </summary>
        public static string GetAppSettingMandatory(string key)
        {
            string res = GetAppSetting(key, null);
            if (string.IsNullOrEmpty(res))
                throw new ApplicationException("Missing AppSetting['" + key + "'] in config file.");
            return res;
        }

        /// <summary>
        /// Returns null when the key is missing or empty; otherwise bool.Parse accepts only true or
        /// false in any letter case and throws FormatException on anything else, such as "1" or
        /// "yes".
        /// </summary>
        public static bool? GetAppSettingBool(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(value))
                return null;
            else
                return bool.Parse(value);
        }

        /// <summary>
        /// LoadXml throws XmlException on malformed input, so this never returns a partly loaded
        /// document.
        /// </summary>
        public static XmlDocument NewXmlDocument(string xmlString)
        {
            var xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlString);
            return xmlDoc;
        }

        public static void Save(this XmlDocument xmlDoc, string path, bool overwrite)
        {
            if (overwrite && File.Exists(path))
                File.Delete(path);
            xmlDoc.Save(path);
        }

        /// <summary>
        /// Returns null when the XPath matches nothing, so callers can tell a missing node from an
        /// empty one, which gives an empty string.
        /// </summary>
        public static string SelectSingleNodeInnerText(this System.Xml.XmlNode parentXmlNode, string xPath)
        {
            XmlNode node = parentXmlNode.SelectSingleNode(xPath);
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// Formats an xml string for human reading.
        /// (note the end of line will retainly depends on the system settings, obtaining the CRLF for a Windows system)
        /// </summary>
        /// <param name="xml">Xml string to format.</param>
        /// <returns>Formatted xml.</returns>
        public static string FormatXml(string xml, Formatting formating)
        {
            // The xml is reparsed and written through an XmlTextWriter with the requested
            // formatting; Indented puts nested elements on their own indented lines, None writes
            // everything without added whitespace.
            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
                {
                    xmlWriter.Formatting = formating;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);
                    xmlDoc.Save(xmlWriter);
                    // A StringWriter reports UTF-16, so any XML declaration written carries
                    // encoding="utf-16"; the Replace only relabels that declaration as iso-8859-1
                    // and does not change the characters of the returned string.
                    return stringWriter.ToString().Replace("encoding=\"utf-16\"", "encoding=\"iso-8859-1\"");
                }
            }
        }

        /// <summary>
        /// Rebuilds the document element by element into a new document, copying attributes except
        /// the default namespace declaration and the xmlns:xsi and xmlns:xsd ones; other prefixed
        /// namespace declarations are kept.
        /// </summary>
        public static string XmlRemoveNamespace(string xml)
        {
            XmlDocument doc1 = new XmlDocument();
            doc1.LoadXml(xml);
            XmlDocument doc2 = new XmlDocument();
            cloneXmlNodeRecursif(doc2, doc1.DocumentElement, doc2); 
            return doc2.OuterXml;
        }

        /// <summary>
        /// Creates the copy of currentOriginal by name, fills in its attributes and children, and
        /// appends it to clonedParent only after its whole subtree is built.
        /// </summary>
        private static void cloneXmlNodeRecursif(XmlDocument clonedDoc, XmlNode currentOriginal, XmlNode clonedParent)
        {
            XmlNode currentClone = clonedDoc.CreateElement(currentOriginal.Name);
            foreach (XmlAttribute attr in currentOriginal.Attributes)
            {
                if (attr.Name != "xmlns" && attr.Name != "xmlns:xsi" && attr.Name != "xmlns:xsd")
                {
                    var clonedAttr = clonedDoc.CreateAttribute(attr.Name);
                    clonedAttr.Value = attr.Value;
                    currentClone.Attributes.Append(clonedAttr);
                }
            }   //foreach
            // Only text and element children are copied; comments, processing instructions and
            // other node kinds are dropped.
            foreach (XmlNode childNode in currentOriginal.ChildNodes)
            {
                if (childNode is XmlText)
                {   //XmlText value
                    // Setting InnerText replaces whatever the clone already holds with a single
                    // text node.
                    currentClone.InnerText = childNode.InnerText;
                }
                else if (childNode is XmlElement)
                {
                    cloneXmlNodeRecursif(clonedDoc, childNode, currentClone);
                }
            }   //foreach
            clonedParent.AppendChild(currentClone);
        }   //cloneXmlNodeRecursif

        /// <summary>
        /// With no leg id the broker trade id is returned as is. Otherwise both ids are wrapped in
        /// a small XML string, and assigning InnerText escapes markup characters, so "A&amp;B" is
        /// stored as "A&amp;amp;B". For trade "T1" and leg "2" the result is
        /// &lt;swbMultiPartDealId&gt;&lt;swbBrokerTradeId&gt;T1&lt;/swbBrokerTradeId&gt;&lt;swbBrokerLegId&gt;2&lt;/swbBrokerLegId&gt;&lt;/swbMultiPartDealId&gt;.
        /// </summary>
        public static string GetMarkitwireApiTradeId(string brokerTradeId, string brokerLegId)
        {
            string res = brokerTradeId;
            if (!string.IsNullOrEmpty(brokerLegId))
            {
                XmlDocument xml = NewXmlDocument("<swbMultiPartDealId><swbBrokerTradeId></swbBrokerTradeId><swbBrokerLegId></swbBrokerLegId></swbMultiPartDealId>");
                xml.SelectSingleNode("/swbMultiPartDealId/swbBrokerTradeId").InnerText = brokerTradeId;
                xml.SelectSingleNode("/swbMultiPartDealId/swbBrokerLegId").InnerText = brokerLegId;
                res = xml.OuterXml;
            }
            return res;
        }

        /// <summary>
        /// Interpret a 2 digit year to a 4 digit year in a way that is consistent with T+ conventions.
        /// 15-69 are returned as 2000+, otherwise the value is left unchanged
        /// </summary>
        /// <param name="inputYear"></param>
        /// <returns></returns>
        public static int ToYear(int inputYear)
        {
            // Only 15 to 69 gain 2000, so 31 becomes 2031; 14 and below, 70 and above, and
            // four-digit values such as 2031 come back unchanged.
            return (inputYear <= 14 || inputYear >= 70) ? inputYear : 2000 + inputYear;
        }

        /// <summary>
        /// Interpret a part from a string ('31', '14', ...) to a full year  consistent with T+ conventions.
        /// 15-69 are returned as 2000+, otherwise the value is left unchanged
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ParseYear(string str)
        {
            // int.Parse throws on non-numeric text; "07" parses to 7, which ToYear leaves as 7.
            var inputYear = int.Parse(str, CultureInfo.InvariantCulture);
            return ToYear(inputYear);
        }

        /// <summary>
        /// Cache settings and next time use cached settings and increase ccache
        /// </summary>
        /// <returns></returns>
        public static string GetNewId()
        {
            // The counter lives in the application's settings and is saved on every call, so it
            // continues across runs.
            var instanceSettings = Properties.Settings.Default;

            var id = instanceSettings.IdGenerator;
            // A stored value of -1 or lower means no counter yet; it is seeded with a random value
            // from 200 to 799.
            if (id <= -1) { id = Random.Next(200, 800); }

            // Wraps at 1000, so a stored 999 yields "000"; a seed of 437 gives "438" and the next
            // call "439".
            id = (id + 1) % 1000;
            instanceSettings.IdGenerator = id;
            instanceSettings.Save();
            return id.ToString("000");
        }

        /// <summary>
        /// Uses the invariant culture with NumberStyles.Number: "1,234.5" parses to 1234.5 and " -3
        /// " to -3, while exponent forms such as "1e3" and other unparseable text give null, as do
        /// null and empty input.
        /// </summary>
        public static decimal? TryParse(string str)
        {
            if (string.IsNullOrEmpty(str))
                return null;
            else
            {
                decimal res;
                if (decimal.TryParse(str, NumberStyles.Number, CultureInfo.InvariantCulture, out res))
                    return res;
                return null;
            }
        }

        public static void SetIfDifferent(this DataRow destination, string columnName, object value)
        {
            // object.Equals compares the boxed values, so the type matters: an int column holding
            // 5 compared with a long 5 counts as different and is written. When equal, the
            // assignment is skipped and the row is left untouched.
            if (object.Equals(destination[columnName], value))
                return;
            destination[columnName] = value;
        }

        /// <summary>
        /// Parses with the invariant culture; empty gives null and unparseable text throws
        /// FormatException.
        /// </summary>
        public static DateTime? ParseDate(string date)
        {
            if (string.IsNullOrEmpty(date))
                return null;
            else
                return DateTime.Parse(date, CultureInfo.InvariantCulture);
        }

        public static string FormatDateToGui(string date)
        {
            return FormatDateToGui(ParseDate(date));
        }

        /// <summary>
        /// Formats as year-month-day followed by the abbreviated day name in the current culture;
        /// null gives an empty string.
        /// </summary>
        public static string FormatDateToGui(DateTime? date)
        {
            if (date == null)
                return "";
            else
                return date.Value.ToString("yyyy-MM-dd ddd");
        }

        /// <summary>
        /// A database NULL becomes an empty string instead of an exception; a non-string column
        /// still makes GetString throw.
        /// </summary>
        public static string SafeGetString(this SqlDataReader reader, int colIndex)
        {
            return reader.IsDBNull(colIndex) ? "" : reader.GetString(colIndex);
        }

        /// <summary>
        /// A database NULL becomes null rather than throwing.
        /// </summary>
        public static decimal? GetNullableDecimal(this SqlDataReader reader, int colIndex)
        {
            return reader.IsDBNull(colIndex) ? new decimal?() : reader.GetDecimal(colIndex);
        }

        /// <summary>
        /// Whole numbers print with group separators and no decimals, others with two to twelve
        /// decimals, using the current culture: under an English culture 1234 gives "1,234", 1234.5
        /// gives "1,234.50" and 0.125 gives "0.125"; null gives an empty string.
        /// </summary>
        public static string FormatN0(decimal? d)
        {
            return
                d.HasValue
                ? (d.Value == Math.Round(d.Value)
                    ? d.Value.ToString("#,0")
                    : d.Value.ToString("#,0.00##########"))
                : "";
        }

        public static bool IsAejLikeHK(string exchangeCode)
        {
            // Exact, case-sensitive match on three exchange codes.
            return (exchangeCode == "HKG" || exchangeCode == "SES" || exchangeCode == "ASX");
        }

        /// <summary>
        /// Orders the tables so every parent table of a relation comes before its child tables, and
        /// throws on cyclic relations.
        /// </summary>
        public static IEnumerable<DataTable> ParenthoodSort(DataSet ds)
        {
            return ds.Tables.Cast<DataTable>().TopologicSort(t => t.ParentRelations.Cast<DataRelation>().Select(r => r.ParentTable), true);
        }

        /// <summary>
        /// Depth-first sort that places each item after all its dependencies. The work is done at
        /// call time and a list is returned, and dependencies that are not in source are still
        /// added to the result. With A depending on B and B on C, source [A, C] gives [C, B, A].
        /// </summary>
        public static IEnumerable<T> TopologicSort<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> dependencies, bool throwOnCycle = false)
        {
            List<T> sorted = new List<T>();
            HashSet<T> visited = new HashSet<T>();

            foreach (T item in source)
            {
                topologicVisit(item, visited, sorted, dependencies, throwOnCycle);
            }

            return sorted;
        }

        private static void topologicVisit<T>(T item, HashSet<T> visited, List<T> sorted, Func<T, IEnumerable<T>> dependencies, bool throwOnCycle)
        {
            // An item already visited but not yet in sorted is still on the current visit path,
            // which means a cycle. With throwOnCycle false the item is just skipped, so each item
            // appears once and the cycle is broken wherever the walk entered it.
            if (visited.Contains(item))
            {
                if (throwOnCycle && !sorted.Contains(item))
                {
                    throw new Exception("Cyclic dependency found");
                }
            }
            else
            {
                // Marking before recursing is what lets a cycle be noticed instead of recursing
                // forever.
                visited.Add(item);
                foreach (var dep in dependencies(item))
                {
                    topologicVisit(dep, visited, sorted, dependencies, throwOnCycle);
                }
                sorted.Add(item);
            }
        }

        /// <summary>
        /// Get information about the system we are running on (OS, CPU & RAM)
        /// </summary>
        /// <returns>System information ready to diplay</returns>
        public static string GetSystemInformation()
        {
            // Builds a text report line by line; any exception ends the report early and returns
            // the lines built so far.
            StringBuilder systemInfo = new StringBuilder();
            try
            {
                // When the registry version differs from Environment.OSVersion, the Version line
                // also shows the latter in parentheses.
                bool osVersionMismatch = Environment.OSVersion.Version != GetOSVersionFromRegistry();

                systemInfo.Append("System Information " + Environment.NewLine);
                systemInfo.Append("---------------------------- " + Environment.NewLine);
                systemInfo.AppendFormat("  Platform = {0} " + Environment.NewLine, Environment.OSVersion.Platform.ToString());
                systemInfo.AppendFormat("  Operating system = {0} " + Environment.NewLine, GetWindowsName());
                systemInfo.AppendFormat("  ServicePack = {0} " + Environment.NewLine, GetWindowsServicePackVersion());
                systemInfo.AppendFormat("  Version = {0} {1} " + Environment.NewLine, GetOSVersionFromRegistry().ToString(), osVersionMismatch ? "(Env.OSVersion = " + Environment.OSVersion.VersionString + ")" : "");


                // One CPU line per processor that WMI reports, then one RAM line per
                // Win32_MemoryArray entry showing its EndingAddress with a KB label.
                using (ManagementObjectSearcher objSearcher1 = new ManagementObjectSearcher("SELECT Name FROM Win32_Processor"))
                {
                    foreach (ManagementObject obj in objSearcher1.Get())
                    {
                        systemInfo.AppendFormat("  CPU = {0} " + Environment.NewLine, obj["Name"].ToString());
                    }
                }

                using (ManagementObjectSearcher objSearcher2 = new ManagementObjectSearcher("SELECT EndingAddress FROM  Win32_MemoryArray"))
                {
                    foreach (ManagementObject obj in objSearcher2.Get())
                    {
                        systemInfo.AppendFormat("  RAM = {0} KB " + Environment.NewLine, obj["EndingAddress"].ToString());
                    }
                }
                // Screens are numbered from 1 in AllScreens order, and the primary one is marked.
                int screenNumber = 1;
                foreach (var screen in Screen.AllScreens)
                {
                    systemInfo.Append("  Screen " + screenNumber.ToString() + (screen.Primary ? " Primary" : "") + ": " + screen.Bounds.Width.ToString() + " * " + screen.Bounds.Height.ToString() + " " + Environment.NewLine);
                    screenNumber++;
                }

                // Round-trip "o" format, local time with its offset.
                systemInfo.AppendFormat("  Time = {0} " + Environment.NewLine, DateTime.Now.ToString("o"));
            }
            catch (Exception)
            {
            }

            return systemInfo.ToString();
        }   //GetSystemInformation

        /// <summary>
        /// Get the Service Pack Version
        /// </summary>
        /// <returns>The installed Service Pack, or an empty string</returns>
        public static string GetWindowsServicePackVersion()
        {
            return Environment.OSVersion.ServicePack;
        }   //GetWindowsServicePackVersion

        /// <summary>
        /// DEtermine the Windows Version
        /// </summary>
        /// <returns>Windows name in string format</returns>
        public static string GetWindowsName()
        {
            // Names come from the registry's major.minor pair: 6.1 gives Windows 7 and 10.0 gives
            // Windows 10, while an unlisted pair such as 6.4 gives "Windows ?? (6.4)". Non-NT
            // platforms return the platform enum name.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                switch (GetOSVersionFromRegistry().Major.ToString() + "." + GetOSVersionFromRegistry().Minor.ToString())
                {
                    case "5.0":
                        return "Windows 2000";
                    case "5.1":
                        return "Windows XP";
                    case "5.2":
                        return "Windows XP 64-Bit Edition";
                    case "6.0":
                        return "Windows Vista";
                    case "6.1":
                        return "Windows 7";
                    case "6.2":
                        return "Windows 8";
                    case "6.3":
                        return "Windows 8.1";
                    case "10.0":
                        return "Windows 10";
                    default:
                        return "Windows ?? (" + GetOSVersionFromRegistry().Major.ToString() + "." + GetOSVersionFromRegistry().Minor.ToString() + ")";
                }
            }
            else
            {
                return Environment.OSVersion.Platform.ToString();
            }
        }   //GetWindowsName

        /// <summary>
        /// From https://stackoverflow.com/questions/39361124/getting-wrong-os-version-number-with-environment-osversion-version
        /// </summary>
        private static Version osVersion = null;

        /// <summary>
        /// Some very new Windows, don't return a correct OSVersion in 
        ///      Environment.OSVersion.Version
        /// So, Try reading it from registry to see if it is correct !
        ///      Return: the Windows Version as Version
        /// </summary>
        /// <remarks>
        /// Doc: https://msdn.microsoft.com/en-US/library/52f3x9a2(v=VS.80).aspx
        /// Doc: https://msdn.microsoft.com/en-US/library/system.environment.osversion.aspx
        /// </remarks>
        public static Version GetOSVersionFromRegistry()
        {
            // The result is cached in osVersion on the first call and never reread.
            if (osVersion == null)
            {
                try
                {
                    //Setup registry path to the current version section
                    //  Windows 7:  Software\Microsoft\Windows\NT\CurrentVersion"
                    //  Windows 10: Software\Microsoft\Windows\NT\CurrentVersion" -> CurrentMajorVersionNumber etc.
                    RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                    if (RegKey != null)
                    {
                        // A missing major value leaves the fallback below to supply the version,
                        // while a missing minor or build throws inside the try, is swallowed, and
                        // leads to the same fallback. Major 10, minor 0 and build "12345" give
                        // 10.0.12345.0.
                        object major = RegKey.GetValue("CurrentMajorVersionNumber");
                        object minor = RegKey.GetValue("CurrentMinorVersionNumber");
                        object build = RegKey.GetValue("CurrentBuildNumber");
                        if (major != null)
                            osVersion = new Version(string.Format("{0}.{1}.{2}.0", major.ToString(), minor.ToString(), build.ToString()));
                    }
                }
                catch
                {
                }
                if (osVersion == null)
                {
                    //Unable to read registry. Fall back to .Net version information
                    osVersion = Environment.OSVersion.Version;
                }
            }
            return osVersion;
        }   //GetOSVersionFromRegistry

        /// <summary>
        /// Get installed .Net framework (4.0 & later)
        /// </summary>
        /// <returns>.Net framework installed</returns>
        public static string GetNetFrameworksInstalled()
        {
            // Lists one line per framework entry plus the running CLR version; any exception gives
            // an empty string. GetNetVersionsFromRegistry handles its own errors, so a failed
            // registry read shows just the header and the CLR line.
            try
            {
                StringBuilder netFrameworkInfo = new StringBuilder();

                netFrameworkInfo.Append("Framework .NET Information" + Environment.NewLine);
                netFrameworkInfo.Append("--------------------------" + Environment.NewLine);
                foreach (string net in GetNetVersionsFromRegistry())
                {
                    netFrameworkInfo.Append("  " + net + Environment.NewLine);
                }
                netFrameworkInfo.Append("  Currenct CLR: " + Environment.Version?.ToString() + Environment.NewLine);

                return netFrameworkInfo.ToString();
            }
            catch (System.Exception)
            {
                return "";
            }
        }   //GetNetFrameworksInstalled

        /// <summary>
        /// Check what .Net Framework are installed
        /// Doc: https://msdn.microsoft.com/en-us/library/hh925568(v=vs.110).aspx
        /// </summary>
        /// <returns>All installed Net frameworks</returns>
        public static List<string> GetNetVersionsFromRegistry()
        {

            try
            {
                List<Tuple<string, string>> ndpList = new List<Tuple<string, string>>();
                // Walks each subkey of the NDP key whose name starts with "v"; any exception,
                // including a missing NDP key or a Release value that is not an int, abandons the
                // whole walk and returns an empty list.
                using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
                {
                    foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                    {
                        if (versionKeyName.StartsWith("v"))
                        {
                            RegistryKey ndpVersionKey = ndpKey.OpenSubKey(versionKeyName);
                            string name = (string)ndpVersionKey.GetValue("Version", "");
                            string sp = ndpVersionKey.GetValue("SP", "").ToString();
                            string install = ndpVersionKey.GetValue("Install", "").ToString();

                            // A version key with Install "1" and an SP value is listed directly;
                            // if it also has its own Version value, its subkeys are not examined.
                            if (install != "" && sp != "" && install == "1")
                                ndpList.Add(new Tuple<string, string>(versionKeyName, versionKeyName + "  " + name + "  SP" + sp));
                            if (name != "") continue;

                            foreach (string subKeyName in ndpVersionKey.GetSubKeyNames())
                            {
                                RegistryKey subKey = ndpVersionKey.OpenSubKey(subKeyName);
                                name = (string)subKey.GetValue("Version", "");
                                // sp is only replaced when the subkey has a Version; otherwise the
                                // value from the parent key, or from an earlier subkey, is kept.
                                if (name != "") sp = subKey.GetValue("SP", "").ToString();
                                install = subKey.GetValue("Install", "").ToString();
                                // Release is mapped to a 4.5-or-later label; without one the label
                                // falls back to the parent key name.
                                string release = checkFor45DotVersion((int)subKey.GetValue("Release", 0));
                                if (string.IsNullOrEmpty(release))
                                    release = versionKeyName;

                                // A subkey without Install is still listed under the parent key
                                // name, so something shows even then; subkeys whose Install is not
                                // "1" are left out.
                                if (install == "") //No install info, do fallback, show at least something..
                                    ndpList.Add(new Tuple<string, string>(versionKeyName, versionKeyName + "  " + name));
                                else if (sp != "" && install == "1")
                                    ndpList.Add(new Tuple<string, string>(release, release + "  " + subKeyName + "  " + name + "  SP" + sp));
                                else if (install == "1")
                                    ndpList.Add(new Tuple<string, string>(release, release + "  " + subKeyName + "  " + name));
                            }   //subKey = loop
                        }
                    }
                }

                // Entries are sorted by their label, the key name or 4.5-or-later label, rather
                // than by their display text.
                return ndpList.OrderBy(tpl => tpl.Item1).Select(tpl => tpl.Item2).ToList();
            }
            catch (System.Exception)
            {
                return new List<string>();
            }
        }   //GetNetVersionsFromRegistry

        /// <summary>
        /// Check for .Net 4.5 versions
        /// </summary>
        /// <param name="releaseKey"></param>
        /// <returns></returns>
        private static string checkFor45DotVersion(int releaseKey)
        {
            // Thresholds are checked from the highest down, so the first one reached wins: 394802
            // gives "v4.6+", 379893 gives "v4.5.2", and any value below 378389, including the
            // default 0, gives null.
            if (releaseKey >= 393295)
                return "v4.6+";
            else if (releaseKey >= 379893)
                return "v4.5.2";
            else if (releaseKey >= 378675)
                return "v4.5.1";
            else if (releaseKey >= 378389)
                return "v4.5";
            else
                return null;
        }   //checkFor45DotVersion
    }
}
