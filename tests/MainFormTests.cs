/*
 * xUnit tests that drive MainForm through its text boxes, buttons and internal methods against a
 * temporary XML file. Each test gets its own shown form and a file prepared by NewFile; Dispose
 * closes the form and deletes the file. Results are checked in the grid and by reopening the file
 * in a second form, so in-memory and on-disk state are compared separately.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace WinFormLab1
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, which NewFile then turns into the XML document
        /// the tests use.
        /// </summary>
        private string file = System.IO.Path.GetTempFileName();
        private MainForm form = new MainForm();

        public MainFormTests()
        {
            // The form is shown so the bound grid has rows and columns to inspect.
            form.Show();
            form.NewFile(file);
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(file);
        }

        private void Fill(string FIO, string Age, string Salary)
        {
            form.textBoxFIO.Text = FIO;
            form.textBoxAge.Text = Age;
            form.textBoxSalary.Text = Salary;
        }

        private void Add(string FIO, string Age, string Salary)
        {
            Fill(FIO, Age, Salary);
            // PerformClick goes through Run, which shows a message box instead of throwing, so
            // tests expecting exceptions call the internal methods directly.
            form.buttonAdd.PerformClick();
        }

        private void Select(int index)
        {
            // Setting CurrentCell moves CurrentRow, which edit and delete read for their index.
            form.grid.CurrentCell = form.grid.Rows[index].Cells[0];
        }

        // What opening the file again lists, one "FIO Age Salary" line an employee.
        private string[] Reopened()
        {
            // A separate form reads the file so the check does not depend on this form's list.
            using (MainForm other = new MainForm())
            {
                other.OpenFile(file);
                return other.employees.Select(e => e.FIO + " " + e.Age + " " + e.Salary).ToArray();
            }
        }

        [Fact]
        public void StartShowsEmptyListAndRefusesJobsWithoutFileOrRow()
        {
            using (MainForm fresh = new MainForm())
            {
                fresh.Show();
                Assert.Equal(new[] { "ID", "FIO", "Age", "Salary" },
                    fresh.grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // Age and salary parse, so the ArgumentException comes from the XML step with no
                // file open, and the list must stay empty.
                fresh.textBoxAge.Text = fresh.textBoxSalary.Text = "1";
                Assert.ThrowsAny<ArgumentException>(() => fresh.AddEmployee());
                Assert.Empty(fresh.employees);
                // With no rows CurrentRow is null, so edit and delete fail before touching any
                // file.
                Assert.Throws<NullReferenceException>(() => fresh.EditEmployee());
                Assert.Throws<NullReferenceException>(() => fresh.DeleteEmployee());
            }
        }

        [Fact]
        public void NewFileWritesEmptyRootAndEmptiesList()
        {
            Add("Ivanov", "30", "1500");
            form.NewFile(file);
            Assert.Empty(form.employees);
            Assert.Empty(Reopened());
        }

        [Fact]
        public void OpenListsEmployeesOfFile()
        {
            Add("Ivanov", "30", "1500");
            // Overwriting the file behind the form checks that OpenFile drops the earlier list and
            // takes each ID from the file.
            File.WriteAllText(file, "<root><NewEmployee ID=\"" + Guid.Empty + "\"><FIO>Petrova</FIO><Age>41</Age><Salary>2200</Salary></NewEmployee></root>");
            form.OpenFile(file);
            Assert.Equal(Guid.Empty, form.employees.Single().ID);
            // Column 1 is FIO, following the ID column.
            Assert.Equal("Petrova", form.grid.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void AddSavesAndShowsEmployee()
        {
            Add("Ivanov", "30", "1500");
            Add("Petrova", "41", "2200");
            Assert.Equal(new[] { "Ivanov 30 1500", "Petrova 41 2200" }, Reopened());
            Assert.Equal("Petrova", form.grid.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void EditChangesSelectedEmployeeOnly()
        {
            Add("Ivanov", "30", "1500");
            Add("Petrova", "41", "2200");
            // Kept to check that editing preserves the selected employee's ID.
            Guid ID = form.employees[1].ID;
            Select(1);
            Fill("Sidorova", "42", "2500");
            form.buttonEdit.PerformClick();
            Assert.Equal(new[] { "Ivanov 30 1500", "Sidorova 42 2500" }, Reopened());
            Assert.Equal(ID, form.employees[1].ID);
            Assert.Equal("Sidorova", form.grid.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void DeleteRemovesSelectedEmployeeOnly()
        {
            Add("Ivanov", "30", "1500");
            Add("Petrova", "41", "2200");
            Select(0);
            form.buttonDelete.PerformClick();
            Assert.Equal(new[] { "Petrova 41 2200" }, Reopened());
            Assert.Equal("Petrova", form.employees.Single().FIO);
        }

        [Fact]
        public void MistakesThrowAndChangeNeitherFileNorList()
        {
            Add("Ivanov", "30", "1500");
            string saved = File.ReadAllText(file);

            // An empty age fails parsing before the XML call, so neither file nor list changes.
            Fill("Petrova", "", "2200");
            Assert.Throws<FormatException>(() => form.AddEmployee());
            Select(0);
            Fill("Petrova", "41", "a lot");
            Assert.Throws<FormatException>(() => form.EditEmployee());

            // A non-XML file makes OpenFile throw, and it must restore the previous Path and list.
            File.WriteAllText(file + ".txt", "not XML");
            Assert.ThrowsAny<XmlException>(() => form.OpenFile(file + ".txt"));
            File.Delete(file + ".txt");
            Assert.Equal(file, form.Path);

            // Comparing the raw text shows none of the failed jobs wrote to the file.
            Assert.Equal(saved, File.ReadAllText(file));
            Assert.Equal("Ivanov", form.employees.Single().FIO);
            Assert.Equal(1, form.grid.Rows.Count);
        }
    }
}
