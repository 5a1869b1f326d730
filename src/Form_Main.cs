/*
 * Sets up the 800 by 500 main window titled ObvaNex, opened at the centre of the screen.
 */
using System.Windows.Forms;

namespace ObvaNex
{
    /// <summary>
    /// The main window; alerts are shown over it.
    /// </summary>
    public class Form_Main : Form
    {
        public Form_Main()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Main
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObvaNex";
            this.ResumeLayout(false);
        }
    }
}
