/*
 * Keeps an employee list bound to the grid and mirrors each add, edit and delete into an XML file
 * through XMLWorking, which holds a reference to this form. Every job changes the file before the
 * list, so a parse or XML failure leaves the list as it was. Edit and delete use one grid row
 * index for both the XML element and the list entry, so file and list must stay in the same order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinFormLab1
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Path of the current XML file; null until NewFile or OpenFile succeeds.
        /// </summary>
        internal string Path = null;
        internal BindingList<Employee> employees = new BindingList<Employee>();
        private XMLWorking xml;

        public MainForm()
        {
            InitializeComponent();
            xml = new XMLWorking(this);
            // The grid builds one column per Employee property and follows list changes.
            grid.DataSource = employees;
        }

        // Every XMLWorking method rethrows to its caller; the message is shown here.
        private void Run(Action job)
        {
            try
            {
                job();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                Run(() => NewFile(saveFileDialog.FileName));
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                Run(() => OpenFile(openFileDialog.FileName));
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            Run(AddEmployee);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            Run(EditEmployee);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Run(DeleteEmployee);
        }

        internal void NewFile(string name)
        {
            xml.CreateXMLDocument(name);
            Path = name;
            // Clearing keeps the same list object, so the grid needs no rebinding.
            employees.Clear();
        }

        internal void OpenFile(string name)
        {
            string oldPath = Path;
            BindingList<Employee> oldEmployees = employees;
            // Both are swapped in before BuildFromXML, which takes no arguments; on failure they
            // are restored and the exception rethrown, so a bad file keeps the old path and list.
            Path = name;
            employees = new BindingList<Employee>();
            try
            {
                xml.BuildFromXML();
            }
            catch (Exception)
            {
                Path = oldPath;
                employees = oldEmployees;
                throw;
            }
            // Rebinding is needed because employees now refers to a new list.
            grid.DataSource = employees;
        }

        private Employee ReadFields()
        {
            Employee employee = new Employee();
            employee.FIO = textBoxFIO.Text;
            // An empty or non-numeric entry throws FormatException here, before the file or list
            // changes.
            employee.Age = Int32.Parse(textBoxAge.Text);
            employee.Salary = Double.Parse(textBoxSalary.Text);
            return employee;
        }

        internal void AddEmployee()
        {
            Employee employee = ReadFields();
            xml.AddInXML(employee);
            employees.Add(employee);
        }

        internal void EditEmployee()
        {
            // With no rows CurrentRow is null, so this throws before anything changes.
            int index = grid.CurrentRow.Index;
            Employee employee = ReadFields();
            // Keeping the old ID means editing does not give the employee a new identity.
            employee.ID = employees[index].ID;
            xml.EditXMLElement(index, employee.FIO, employee.Age, employee.Salary);
            employees[index] = employee;
        }

        internal void DeleteEmployee()
        {
            int index = grid.CurrentRow.Index;
            xml.DeleteXMLElement(index);
            employees.RemoveAt(index);
        }
    }
}
