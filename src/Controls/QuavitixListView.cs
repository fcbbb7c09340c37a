/*
 * Shows objects as rows of a details list and keeps each object in its row's Tag, so SelectedItem
 * hands back the object rather than the row. Add builds a row from an IQuavitixListItem's
 * ColumnTexts. Add, Clear, resizing and handle creation each call UpdateNoItemText, which lays a
 * grey label over the list while ShowNoItemText is set and there are no rows. Checking a row
 * redraws it struck through when CheckedStrikeout is on.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Quavitix.Controls
{
    /// <summary>
    /// An object that a QuavitixListView shows as one row.
    /// </summary>
    public interface IQuavitixListItem
    {
        string[] ColumnTexts { get; }
    }

    /// <summary>
    /// A details list of objects, one row each; an empty list can show NoItemText.
    /// </summary>
    public class QuavitixListView : ListView
    {
        /// <summary>
        /// A child control of the list itself, hidden until UpdateNoItemText finds the list empty
        /// and ShowNoItemText set.
        /// </summary>
        private readonly Label noItemLabel = new Label();

        public QuavitixListView()
        {
            this.View = View.Details;
            this.FullRowSelect = true;

            this.noItemLabel.AutoSize = false;
            this.noItemLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.noItemLabel.ForeColor = SystemColors.GrayText;
            this.noItemLabel.BackColor = SystemColors.Window;
            this.noItemLabel.Visible = false;
            this.Controls.Add(this.noItemLabel);
        }

        public string NoItemText
        {
            get { return this.noItemLabel.Text; }
            set { this.noItemLabel.Text = value; }
        }

        /// <summary>
        /// A plain flag: changing it does not show or hide the label until the next Add, Clear,
        /// resize or handle creation runs UpdateNoItemText.
        /// </summary>
        public bool ShowNoItemText { get; set; }

        public bool CheckedStrikeout { get; set; }

        public IComparer Comparer
        {
            get { return this.ListViewItemSorter; }
            set { this.ListViewItemSorter = value; }
        }

        public int SelectedIndex
        {
            // The first selected index, or -1 when nothing is selected.
            get { return this.SelectedIndices.Count > 0 ? this.SelectedIndices[0] : -1; }
        }

        public object SelectedItem
        {
            get { return this.SelectedItems.Count > 0 ? this.SelectedItems[0].Tag : null; }
            set
            {
                foreach (ListViewItem item in this.Items)
                {
                    // Compares by reference, since both sides are typed object; a null value
                    // deselects every row.
                    item.Selected = value != null && item.Tag == value;
                }
            }
        }

        public void Add(object item)
        {
            // An item that is not an IQuavitixListItem throws InvalidCastException here, before
            // any row is added.
            ListViewItem row = new ListViewItem(((IQuavitixListItem)item).ColumnTexts);
            row.Tag = item;
            this.Items.Add(row);
            this.UpdateNoItemText();
        }

        /// <summary>
        /// Removes the rows and keeps the columns; a selection that goes raises SelectedIndexChanged.
        /// </summary>
        public new void Clear()
        {
            // Read before Items.Clear, because after it no selection is left to test.
            bool selected = this.SelectedIndices.Count > 0;
            this.Items.Clear();
            this.UpdateNoItemText();

            if (selected)
            {
                this.OnSelectedIndexChanged(System.EventArgs.Empty);
            }
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            // A new font is built on every check change; an unchecked row, or any row while
            // CheckedStrikeout is off, goes back to Regular.
            e.Item.Font = new Font(this.Font, e.Item.Checked && this.CheckedStrikeout ? FontStyle.Strikeout : FontStyle.Regular);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            this.UpdateNoItemText();
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            this.UpdateNoItemText();
        }

        private void UpdateNoItemText()
        {
            // A 24-pixel-high strip starting 24 pixels down, one pixel in from each side,
            // recomputed from the current client width on each call.
            this.noItemLabel.SetBounds(1, 24, this.ClientSize.Width - 2, 24);
            this.noItemLabel.Visible = this.ShowNoItemText && this.Items.Count == 0;
            // Keeps the label above the list's other child controls.
            this.noItemLabel.BringToFront();
        }
    }
}
