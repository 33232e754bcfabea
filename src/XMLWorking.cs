/*
 * Keeps an XML file of employee records in step with the parent form's employee list. Each method
 * reads the form's Path, loads that file fresh, works on it and saves back to the same path, so
 * nothing is cached between calls. Records are NewEmployee elements under the root element, keyed
 * by an ID attribute holding a Guid string, with FIO, Age and Salary child elements. Delete and
 * edit find the element through the ID of the list entry at the given index, so that entry must
 * still be in the list when they run. Every method except CreateXMLDocument does nothing if the
 * file does not exist.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace WinFormLab1
{
    class XMLWorking
    {
        /// <summary>
        /// Source of both the file path and the employees list used by every method below.
        /// </summary>
        private MainForm parent = null;
        public XMLWorking(MainForm par)
        {
            parent = par;
        }
        public void CreateXMLDocument(string name)
        {
            
            XmlTextWriter writer;
            // Opening the writer on a path creates the file, or overwrites it if it already
            // exists.
            writer = new XmlTextWriter(name, Encoding.UTF8);

            writer.WriteStartDocument();
            writer.WriteStartElement("root");

            // Ending the document also closes the still-open root element, leaving an empty root
            // that AddInXML later uses as DocumentElement.
            writer.WriteEndDocument();
            writer.Close();
            
            
        }

        public void AddInXML(Employee employee)
        {
            try
            {
                FileInfo fileInf = new FileInfo(parent.Path);
                if (fileInf.Exists)
                {
                    XmlDocument xDoc = new XmlDocument();
                    // With no resolver, Load does not fetch external resources such as DTDs
                    // referenced by the file.
                    xDoc.XmlResolver = null;
                    xDoc.Load(parent.Path);

                    XmlElement newEmployee = xDoc.CreateElement("NewEmployee");
                    XmlAttribute attr = xDoc.CreateAttribute("ID");
                    // Written with Guid.ToString, the same format that delete and edit compare
                    // against, so their string matches line up.
                    attr.Value = employee.ID.ToString();
                    newEmployee.Attributes.Append(attr);
                    // Appending puts the record last under the root, so file order follows the
                    // order records were added.
                    xDoc.DocumentElement.AppendChild(newEmployee);

                    XmlElement name = xDoc.CreateElement("FIO");
                    name.InnerText = employee.FIO;
                    newEmployee.AppendChild(name);

                    name = xDoc.CreateElement("Age");
                    name.InnerText = employee.Age.ToString();
                    newEmployee.AppendChild(name);

                    name = xDoc.CreateElement("Salary");
                    // Formatted with the current culture; BuildFromXML parses it with the current
                    // culture too, so values round-trip under the same settings.
                    name.InnerText = employee.Salary.ToString();
                    newEmployee.AppendChild(name);

                    xDoc.Save(parent.Path);
                }
            }
            catch (Exception)
            {
                // A bare throw passes the original exception and stack trace on to the caller.
                throw;
            }
            
            
        }

        public void BuildFromXML()
        {
            try
            {
                FileInfo fileInf = new FileInfo(parent.Path);
                if (fileInf.Exists)
                {
                    XmlDocument xDoc;
                    XmlNodeList nodes;

                    //Create XmlDocument
                    xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(parent.Path);

                    // Searches all descendants in document order, not only direct children of the
                    // root.
                    nodes = xDoc.GetElementsByTagName("NewEmployee");
                    if (nodes.Count != 0)
                    {
                        foreach (XmlElement node in nodes)
                        {
                            Employee employe = new Employee();
                            // Children with other names are skipped, and a missing child leaves
                            // that field at its default.
                            foreach (XmlElement childnode in node)
                            {

                                if (childnode.Name == "FIO")
                                    employe.FIO = childnode.InnerText;
                                else
                                    if (childnode.Name == "Age")
                                        employe.Age = Int32.Parse(childnode.InnerText);
                                    else
                                        if (childnode.Name == "Salary")
                                            employe.Salary = Double.Parse(childnode.InnerText);
                            }
                            // Every record must carry an ID attribute in a form the Guid
                            // constructor accepts.
                            employe.ID = new Guid(node.Attributes["ID"].Value);

                            // Entries are appended without clearing the list, so a second call
                            // adds every record again.
                            parent.employees.Add(employe);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void DeleteXMLElement(int index)
        {
            try
            {
                FileInfo fileInf = new FileInfo(parent.Path);
                if (fileInf.Exists)
                {
                    XmlDocument xDoc;
                    XmlNodeList nodes;

                    //Create XmlDocument
                    xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(parent.Path);

                    nodes = xDoc.GetElementsByTagName("NewEmployee");
                    if (nodes.Count != 0)
                    {
                        foreach (XmlElement node in nodes)
                        {

                            // parent.employees[index] is read on each pass, so index must be valid
                            // in that list.
                            if (node.Attributes["ID"].Value == parent.employees[index].ID.ToString())
                            {
                                XmlNode parenNode = node.ParentNode;
                                // Removing the node changes the live node list being enumerated,
                                // which is why the loop saves and breaks at once.
                                parenNode.RemoveChild(node);
                                xDoc.Save(parent.Path);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Only existing FIO, Age and Salary children are overwritten; none are created if absent.
        /// </summary>
        public void EditXMLElement(int index, string FIO, Int32 Age, double Salary)
        {
            try
            {
                FileInfo fileInf = new FileInfo(parent.Path);
                if (fileInf.Exists)
                {
                    XmlDocument xDoc;
                    XmlNodeList nodes;

                    //Create XmlDocument
                    xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(parent.Path);

                    nodes = xDoc.GetElementsByTagName("NewEmployee");
                    if (nodes.Count != 0)
                    {
                        foreach (XmlElement node in nodes)
                        {

                            if (node.Attributes["ID"].Value == parent.employees[index].ID.ToString())
                            {
                                foreach (XmlElement childnode in node)
                                {
                                    if (childnode.Name == "FIO")
                                        childnode.InnerText = FIO;
                                    else
                                        if (childnode.Name == "Age")
                                        childnode.InnerText = Age.ToString();
                                    else
                                        if (childnode.Name == "Salary")
                                        childnode.InnerText = Salary.ToString();
                                }
                                xDoc.Save(parent.Path);
                                // Stops at the first match, so only one record with a given ID is
                                // changed.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
