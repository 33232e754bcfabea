using System.Drawing;
using System.Windows.Forms;

namespace WinFormLab1
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.grid = new DataGridView();
            this.labelFIO = new Label();
            this.labelAge = new Label();
            this.labelSalary = new Label();
            this.textBoxFIO = new TextBox();
            this.textBoxAge = new TextBox();
            this.textBoxSalary = new TextBox();
            this.buttonNew = new Button();
            this.buttonOpen = new Button();
            this.buttonAdd = new Button();
            this.buttonEdit = new Button();
            this.buttonDelete = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.openFileDialog = new OpenFileDialog();
            // grid
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Location = new Point(12, 12);
            this.grid.MultiSelect = false;
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(560, 250);
            // labelFIO, labelAge, labelSalary
            this.labelFIO.Location = new Point(12, 275);
            this.labelFIO.Size = new Size(60, 20);
            this.labelFIO.Text = "FIO";
            this.labelAge.Location = new Point(290, 275);
            this.labelAge.Size = new Size(40, 20);
            this.labelAge.Text = "Age";
            this.labelSalary.Location = new Point(400, 275);
            this.labelSalary.Size = new Size(60, 20);
            this.labelSalary.Text = "Salary";
            // textBoxFIO, textBoxAge, textBoxSalary
            this.textBoxFIO.Location = new Point(70, 272);
            this.textBoxFIO.Size = new Size(200, 20);
            this.textBoxAge.Location = new Point(330, 272);
            this.textBoxAge.Size = new Size(50, 20);
            this.textBoxSalary.Location = new Point(460, 272);
            this.textBoxSalary.Size = new Size(112, 20);
            // buttonNew, buttonOpen, buttonAdd, buttonEdit, buttonDelete
            this.buttonNew.Location = new Point(12, 310);
            this.buttonNew.Size = new Size(100, 25);
            this.buttonNew.Text = "New file";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            this.buttonOpen.Location = new Point(127, 310);
            this.buttonOpen.Size = new Size(100, 25);
            this.buttonOpen.Text = "Open file";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            this.buttonAdd.Location = new Point(242, 310);
            this.buttonAdd.Size = new Size(100, 25);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonEdit.Location = new Point(357, 310);
            this.buttonEdit.Size = new Size(100, 25);
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            this.buttonDelete.Location = new Point(472, 310);
            this.buttonDelete.Size = new Size(100, 25);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // saveFileDialog, openFileDialog
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "XML files (*.xml)|*.xml";
            this.openFileDialog.Filter = "XML files (*.xml)|*.xml";
            // MainForm
            this.ClientSize = new Size(584, 350);
            this.Controls.AddRange(new Control[] { this.grid, this.labelFIO, this.labelAge, this.labelSalary,
                this.textBoxFIO, this.textBoxAge, this.textBoxSalary,
                this.buttonNew, this.buttonOpen, this.buttonAdd, this.buttonEdit, this.buttonDelete });
            this.Text = "Employees";
        }

        internal DataGridView grid;
        private Label labelFIO;
        private Label labelAge;
        private Label labelSalary;
        internal TextBox textBoxFIO;
        internal TextBox textBoxAge;
        internal TextBox textBoxSalary;
        private Button buttonNew;
        private Button buttonOpen;
        internal Button buttonAdd;
        internal Button buttonEdit;
        internal Button buttonDelete;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
    }
}
