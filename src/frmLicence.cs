namespace webscrsvr
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// ライセンスコードの入力ダイアログ。入力されたコードは frmOption.btnLicence_Click が
    /// tbCode から読み、確認します。
    /// </summary>
    public partial class frmLicence : Form
    {
        public frmLicence()
        {
            this.InitializeComponent();
        }
    }
}
