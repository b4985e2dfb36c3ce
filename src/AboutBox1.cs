using System;
using System.Windows.Forms;

namespace CalbeRen
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label labelProduct;
        private Button okButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutBox1()
        {
            InitializeComponent();
            this.labelProduct.Text = Application.ProductName + "  Version " + Application.ProductVersion;
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(12, 16);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(224, 16);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(160, 48);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(248, 84);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);

        }
    }
}
