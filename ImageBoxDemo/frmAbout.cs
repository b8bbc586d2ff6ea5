/*
 * Fills the title and label from the executing assembly's name at construction. OK is both accept
 * and cancel button, so Enter and Escape both close the box with DialogResult.OK.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ImageBoxDemo
{
    /// <summary>
    /// The about box: the program's name and version, read from the assembly, and an OK button
    /// that closes it.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates lblProduct; before it the label
            // is null.
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            this.Text = "About " + assemblyName.Name;
            lblProduct.Text = assemblyName.Name + " " + assemblyName.Version;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 20);
            this.lblProduct.Name = "lblProduct";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(177, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(264, 95);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Button btnOK;
    }
}
