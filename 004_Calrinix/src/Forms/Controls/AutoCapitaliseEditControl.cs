/*
 * Forces upper case only while the editor is empty: each text change sets Normal casing once any
 * text exists and Upper again when cleared, so typing into an empty box capitalises just the first
 * character.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calrinix.Forms.Controls {
    public class AutoCapitaliseEditControl : Infragistics.Win.UltraWinEditors.UltraTextEditor {
        public AutoCapitaliseEditControl() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.CharacterCasing = CharacterCasing.Upper;
            this.TextChanged += new System.EventHandler(this.this_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        public void setText(string text) {
            // Casing is switched before assigning, so non-empty assigned text meets Normal casing
            // rather than Upper.
            setCase(text);
            this.Text = text;
        }

        private void setCase(string text) {
            if (text.Length > 0) {
                this.CharacterCasing = CharacterCasing.Normal;
            } else {
                this.CharacterCasing = CharacterCasing.Upper;
            }

        }

        private void this_TextChanged(object sender, EventArgs e) {
            setCase(this.Text);
        }
    }
}
