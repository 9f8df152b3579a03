/*
 * Lets a designer edit a ListBox's string items as plain text, one item per line, in place of the
 * standard collection dialog. EditValue records the ListBox being edited, and the nested form
 * loads the current items into a multiline text box. On OK the form splits the text back into
 * strings, stores them in its Items, and calls SetItems with two nulls as a signal. SetItems
 * treats that pair as a request to repaint and refresh the recorded ListBox, and passes every
 * other call to the base editor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Lists
{
    public class ListBoxItemCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Set on each EditValue call, and null when the edited instance is not a ListBox; in that
        /// case SetItems(null, null) falls through to the base editor.
        /// </summary>
        private ListBox m_listBox;

        public ListBoxItemCollectionEditor(Type type) : base(type)
        {
        }

        protected override CollectionForm CreateCollectionForm()
        {
           return new StringCollectionForm(this);
        }

        protected override object SetItems(object editValue, object[] value)
        {
            if (editValue == null && value == null && m_listBox != null)
            {
                m_listBox.Invalidate();
                m_listBox.RefreshFull();

                return null;
            }
            else
            {
                return base.SetItems(editValue, value);
            }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            m_listBox = context.Instance as ListBox;

            return base.EditValue(context, provider, value);
        }
        
        class StringCollectionForm : CollectionForm
        {
            private Label instruction;
            private Button cancelButton;
            private TextBox textEntry;
            private Button okButton;
            private ListBoxItemCollectionEditor editor = null;

            public StringCollectionForm(CollectionEditor editor) : base(editor)
            {
                instruction = new Label();
                textEntry = new TextBox();
                okButton = new Button();
                cancelButton = new Button();
                
                // The cast throws unless the form was created by this editor type. The typed
                // reference gives access to the editor's protected SetItems.
                this.editor = (ListBoxItemCollectionEditor)editor;

                InitializeComponent();
            }

            /// <summary>
            /// Escape inside the multiline box is routed to the Cancel button and marked handled.
            /// </summary>
            private void Edit1_keyDown(object sender, KeyEventArgs e)
            {
                if(e.KeyCode == Keys.Escape)
                {
                    cancelButton.PerformClick();
                    e.Handled = true;
                }
            }
            
            private void InitializeComponent()
            {
                //
                // Label instruction
                //
                instruction.Location = new System.Drawing.Point(4, 7);
                instruction.Size = new System.Drawing.Size(422, 14);
                instruction.TabIndex = 0;
                instruction.TabStop = false;
                instruction.Text = "Enter the strings in the collection (one per line):";
                //
                // TextBox textEntry
                //
                textEntry.Location = new System.Drawing.Point(4, 22);
                textEntry.Size = new System.Drawing.Size(422, 244);
                textEntry.TabIndex = 0;
                textEntry.Text = "";
                textEntry.AcceptsTab = true;
                textEntry.AcceptsReturn = true;
                textEntry.AutoSize = false;
                textEntry.Multiline = true;
                textEntry.ScrollBars = ScrollBars.Both;
                textEntry.WordWrap = false;
                textEntry.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |AnchorStyles.Right;

                textEntry.KeyDown += new KeyEventHandler(Edit1_keyDown);

                // 
                // okButton
                //
                okButton.Location = new System.Drawing.Point(264, 274);
                okButton.Size = new System.Drawing.Size(75, 23);
                okButton.TabIndex = 1;
                okButton.Text = "OK";
                okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                okButton.DialogResult = DialogResult.OK;

                okButton.Click += new EventHandler(OKButton_click);

                //
                // cancelButton
                //
                cancelButton.Location = new System.Drawing.Point(343, 274);
                cancelButton.Size = new System.Drawing.Size(75, 23);
                cancelButton.TabIndex = 2;
                cancelButton.Text = "Cancel";
                cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                cancelButton.DialogResult = DialogResult.Cancel;
                
                //
                // Form StringCollectionForm
                //
                this.Location = new System.Drawing.Point(7, 7);
                this.Text = "Collection editor";
                this.AcceptButton = okButton;
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.CancelButton = cancelButton;
                this.ClientSize = new System.Drawing.Size(429, 307);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ControlBox = false;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.MinimumSize = new System.Drawing.Size(300, 200);
                this.Controls.Clear();
                this.Controls.AddRange(new System.Windows.Forms.Control[]{instruction, textEntry, okButton, cancelButton});
            }
            
            private void OKButton_click(object sender, System.EventArgs e)
            {
                char[] charsToTrim1 = {'\n'};
                char[] charsToTrim2 = {'\r'};

                // Splitting on newline and then trimming carriage returns reads both \r\n and bare
                // \n endings. Example: "a\r\nb\r\n" yields a, b and an empty string.
                string[] items = textEntry.Text.Split(charsToTrim1);
                object[] oldValue = this.Items;
                int x, y;
                bool changed;

                // clene up any extra characters from splitting

                x = items.Length;

                for(y = 0; y < x;y++)
                {
                    items[y] = items[y].Trim(charsToTrim2);;
                }

                // first, see if the value changed.

                changed = true;

                // The comparison counts every split line, including a trailing empty one. So text
                // ending in a line break counts as changed when compared with the same items
                // without that break.
                if(x == oldValue.Length)
                {
                    for(y=0;y<x;y++)
                    {
                        if(!items[y].Equals(oldValue[y] as string))
                        {
                            break;
                        }
                    }

                    if(y == x)
                    {
                        // no change, just close the dialog
                        changed = false;
                    }
                }

                if(!changed)
                {
                    // Setting the form's DialogResult closes the modal dialog as canceled, so the
                    // collection is left as it was.
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                // now set the value

                // there's always ending "\r\n", causing trailing blanks in list.

                if(items.Length > 0 && items[items.Length-1].Length == 0)
                {
                    // Only one trailing empty line is dropped; empty lines elsewhere stay as
                    // empty-string items.
                    x--;
                }

                object[] newValue = new object[x];
                
                for(y=0;y<x;y++)
                {
                    newValue[y] = items[y];
                }
            
                this.Items = newValue;

                // this calls our SetItems() override above to actually reflect the values

                editor.SetItems(null,null);
            }

            override protected void OnEditValueChanged()
            {
                // Load the array of strings into the text box.
                object[] items = Items;

                string m_allTextEntries = String.Empty;

                // Non-string items are left out of the text, so accepting changed text leaves them
                // out of the new collection.
                for(int i = 0 ; i < items.Length ; i++)
                {
                    if(items[i] is string)
                    {
                        m_allTextEntries += (string)items[i];

                        // Items are joined with \r\n and no final line break, so unedited text
                        // splits back into exactly the old items and is found unchanged.
                        if(i != items.Length-1)
                        {
                            m_allTextEntries += "\r\n";
                        }
                    }
                }

                textEntry.Text = m_allTextEntries;
            }
        }
    }
}
