using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace CreatorSuiteAPI
{
    /// <summary>
    /// A group of controls under a titled check box; unchecking it switches the controls off.
    /// </summary>
    public class MetroCheckboxPanel : MetroUserControl
    {
        private readonly MetroCheckBox _checkBox = new MetroCheckBox { Location = new Point(0, 0), AutoSize = true, UseSelectable = true };

        public event EventHandler CheckedChanged;

        public MetroCheckboxPanel()
        {
            Controls.Add(_checkBox);
            _checkBox.CheckedChanged += (sender, e) =>
            {
                EnableControls();
                CheckedChanged?.Invoke(this, e);
            };
            ControlAdded += (sender, e) => EnableControls();
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _checkBox.Text; }
            set { _checkBox.Text = value; }
        }

        public bool Checked
        {
            get { return _checkBox.Checked; }
            set { _checkBox.Checked = value; }
        }

        private void EnableControls()
        {
            foreach (Control control in Controls)
            {
                if (control != _checkBox)
                    control.Enabled = _checkBox.Checked;
            }
        }
    }
}
