using System.ComponentModel;
using System.ServiceProcess;

namespace IxvoFen
{
    partial class BankaEntegrasyon
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ServiceName = "IxvoFen";
        }
    }
}
