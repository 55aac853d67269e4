/*
 * List box whose selected items, one or several, can be dragged to a new slot in the same list or
 * shifted by a step. A left press records its point, and once the pointer leaves the drag
 * rectangle around that point the control starts a drag that carries itself as data. While
 * dragging, OnQueryContinueDrag keeps the slot under the pointer in lsindex, draws an insert
 * marker there and scrolls at the edges. OnDragDrop then moves the selection to that slot.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 複数アイテム選択に対応したドラッグ＆ドロップ処理付きListBox
    /// </summary>
    public class MultiDDListBox : ListBox
    {
        #region フィールド

        /// <summary>ドラッグされる矩形の検出用マウス位置</summary>
        private Point mousepos;

        /// <summary>インサート開始位置を表示するために内部で使うプロパティ</summary>
        private int lsindex;

        #endregion

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
        }

        

        #region コンストラクタ

        /// <summary>
        /// プロパティの初期値を設定する。
        /// </summary>
        public MultiDDListBox()
        {
            // The list must accept drops to receive its own drag back.
            this.AllowDrop = true;
        }

        #endregion


        #region Overrides

        protected override void OnMouseDown(MouseEventArgs e)
        {
            //左クリックの場合のみ、クリックされた位置を記録する。
            if ((e.Button & MouseButtons.Left) != 0)
            {
                // Point.Empty stands for no pending press, and with it OnMouseMove starts no drag.
                this.mousepos = e.Location;
            }
            else
            {
                this.mousepos = Point.Empty;
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Clearing on release stops a later move from starting a drag without a new press.
            this.mousepos = Point.Empty;
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            //ドラッグ&ドロップの初期化開始チェック
            if ((e.Button & MouseButtons.Left) != 0 && this.mousepos != Point.Empty)
            {
                // Rectangle of the system drag size centred on the pointer; with a 4×4 size and
                // the pointer at (13,10) it covers x 11 to 14, so a press at (10,10) lies outside
                // and the drag starts.
                Rectangle rc = new Rectangle(e.X - SystemInformation.DragSize.Width / 2, e.Y - SystemInformation.DragSize.Height / 2, SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
                // A drag also needs at least one selected item.
                if (!rc.Contains(this.mousepos) && this.SelectedItems.Count > 0)
                {
                    // Ends the list box's own drag selection first, which Mono's list box would
                    // otherwise go on extending under the pointer while the items are dragged.
                    base.OnMouseUp(e);
                    // A negative value makes this drag's first check repaint the whole list. Set
                    // before the drag starts, as Mono may hand over the drop after DoDragDrop
                    // returns.
                    lsindex = int.MinValue;
                    this.DoDragDrop(this, DragDropEffects.Move);
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// リストボックスの空白部分でドラッグしていた場合も考慮したIndexから位置情報を取得する関数
        /// </summary>
        private int IndexFromPointEx(Point pos)
        {
            int px = this.IndexFromPoint(pos);

            // A point in empty space inside the client area maps to Items.Count, the slot after
            // the last item; a point outside stays NoMatches.
            if (px == ListBox.NoMatches)
            {
                if (this.ClientRectangle.Contains(pos))
                    px = this.Items.Count;
            }
            return px;
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            // KeyState bit 2 is the right mouse button.
            if ((e.KeyState & 2) == 2 || e.EscapePressed)
            {
                //Escを押すか、右クリックをするとキャンセル
                e.Action = DragAction.Cancel;
                this.mousepos = Point.Empty;
                // Repaints to erase any insert marker still drawn.
                this.Refresh();
            }
            else
            {
                //挿入箇所の表示
                Point mid = this.PointToClient(Control.MousePosition);
                int px = IndexFromPointEx(mid);

                // The marker is redrawn only when the pointer reaches a different slot, not on
                // every query.
                if (px != ListBox.NoMatches && lsindex != px)
                {
                    Rectangle rc;

                    //現在表示している部分を消す
                    // The slot after the last item has no item rectangle of its own, so leaving
                    // it repaints the whole list.
                    if (lsindex >= 0 && lsindex < this.Items.Count)
                    {
                        rc = this.GetItemRectangle(lsindex);
                        // The erased strip runs from two pixels above the item's top edge to two
                        // below, covering the marker drawn further down.
                        this.Invalidate(new Rectangle(rc.X, rc.Y - 2, rc.Width, 4), true);
                    }
                    else
                    {
                        this.Invalidate();
                    }

                    //新しい場所を表示する
                    lsindex = px;

                    if (px == this.Items.Count)
                    {
                        // The end slot uses the last item's rectangle moved down by one item
                        // height, so the marker sits under the last item.
                        rc = this.GetItemRectangle(this.Items.Count - 1);
                        rc.Offset(0, rc.Height);
                    }
                    else
                    {
                        rc = this.GetItemRectangle(px);
                    }

                    if (rc != Rectangle.Empty)
                    {
                        // The marker is drawn straight onto the screen, so it stays only until
                        // that area is repainted, which is how the invalidation above erases it.
                        Graphics gr = this.CreateGraphics();
                        Pen pn = new Pen(SystemColors.WindowFrame);

                        // The marker is two horizontal lines at the slot's top edge with a
                        // four-pixel tick at each end.
                        gr.DrawLine(pn, rc.Left, rc.Y - 2, rc.Left, rc.Y + 1);
                        gr.DrawLine(pn, rc.Left, rc.Y - 1, rc.Right, rc.Y - 1);
                        gr.DrawLine(pn, rc.Left, rc.Y, rc.Right, rc.Y);

                        gr.DrawLine(pn, rc.Right - 1, rc.Y - 2, rc.Right - 1, rc.Y + 1);

                        pn.Dispose();
                        gr.Dispose();
                    }
                }
                else if (mid.Y < 0)
                {
                    //ListBoxの上部に来たらアイテムを上にスクロール
                    TopIndex--;
                }
                else if (mid.Y > this.ClientSize.Height)
                {
                    //ListBoxの下部に来たらアイテムを下にスクロール
                    TopIndex++;
                }
            }

            base.OnQueryContinueDrag(e);
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            // Only this very instance as data gives a move effect, and anything else keeps the
            // default effect.
            if (drgevent.Data.GetDataPresent(typeof(MultiDDListBox)))
            {
                MultiDDListBox box = (MultiDDListBox)drgevent.Data.GetData(typeof(MultiDDListBox));
                if (box == this)
                    drgevent.Effect = DragDropEffects.Move;
            }
            base.OnDragEnter(drgevent);
        }

        #endregion

        /// <summary>
        /// 選択アイテムを指定位置(symbol)分移動する
        /// </summary>
        /// <param name="shift"></param>
        public void ShiftSelection(int shift)
        {
            // Positive shift moves the selection down, negative moves it up.
            if (shift == 0) return;

            BeginUpdate();

            ListBox.SelectedIndexCollection indexes = SelectedIndices;
            if (indexes.Count == 0)
            {
                // Each early return calls EndUpdate to match the BeginUpdate above.
                EndUpdate();
                return;
            }
            int[] array = new int[indexes.Count];
            indexes.CopyTo(array, 0);
            object item;

            ListBox.ObjectCollection items = Items;
            if (shift > 0)
            {
                // The first and last snapshot entries are taken as the lowest and highest selected
                // index; if the block already touches the end, nothing moves.
                if (array[array.Length - 1] != Items.Count - 1)
                {
                    // Working from the last selected item backwards keeps the earlier snapshot
                    // indices valid; with [1,2] and shift 1 in four items, item 2 goes to 3 and
                    // then item 1 goes to 2.
                    for (int i = array.Length - 1; i >= 0; i--)
                    {
                        item = items[array[i]];
                        items.RemoveAt(array[i]);
                        items.Insert(array[i] + shift, item);
                    }
                }
                else
                {
                    EndUpdate();
                    return;
                }
            }
            else if (shift < 0)
            {
                if (array[0] != 0)
                {
                    // Upward moves run forwards for the same reason.
                    for (int i = 0; i < array.Length; i++)
                    {
                        item = items[array[i]];
                        items.RemoveAt(array[i]);
                        items.Insert(array[i] + shift, item);
                    }
                }
                else
                {
                    EndUpdate();
                    return;
                }
            }
            // The selection is put back at each old index plus shift, giving [2,3] in the example
            // above.
            indexes.Clear();
            for (int i = 0; i < array.Length; i++)
            {
                indexes.Add(array[i] + shift);
            }
            EndUpdate();
        }

        /// <summary>
        /// 選択したアイテムを移動する場合
        /// </summary>
        /// <param name="dropindex"></param>
        private void MoveSelection(int dropindex)
        {
            // Moves every selected item to slot dropindex, keeps their order and leaves them
            // selected as one contiguous block.
            BeginUpdate();

            ListBox.SelectedIndexCollection indexes = SelectedIndices;
            int[] array = new int[indexes.Count];
            indexes.CopyTo(array, 0);
                        
            ListBox.ObjectCollection items = Items;
            int i, val;
            object item;

            // Items below the slot are taken from the snapshot, last first, and each is inserted
            // at the slot. Each insert shifts the items still to move down by one, and goes before
            // the previous one, so the order is kept. Whether an item lies below the slot is read
            // from the snapshot, as items above it do not shift.
            i = indexes.Count - 1;
            // val is the item's current index, and the first item handled has not shifted yet.
            val = indexes[i];

            //以降のアイテムを挿入
            while (array[i] > dropindex)
            {
                //移動させる
                item = items[val];
                items.RemoveAt(val);
                items.Insert(dropindex, item);

                if (--i < 0)
                    break;

                // After k moves this item sits at its snapshot index plus k; with [5,7] and slot
                // 2, item 7 moves first and item 5 is then found at 6.
                val = array[i] + (array.Length - 1 - i);
            }

            //以前のアイテムを挿入
            int n = 0;
            i = 0;
            val = array[i];

            // The snapshot tells the items above the slot from those already moved from below.
            while (array[i] < dropindex)
            {
                //移動させる
                item = items[val];
                // Inserting before removing leaves the item at dropindex - 1 and pulls the items
                // in between up by one.
                items.Insert(dropindex, item);
                items.RemoveAt(val);

                i++;
                n++;

                if (i >= array.Length)
                    break;

                // With [1,3] and slot 5, item 1 ends at 4, then item 3 is found at 2 and ends at
                // 4, which pushes the first item to 3.
                val = array[i] - n;
            }

            indexes.Clear();
            for (int j = 0; j < array.Length; j++)
            {
                // The n items from above end just before the slot and the rest follow, so the
                // block starts at dropindex - n; the [1,3] example gives 3 and 4.
                indexes.Add(dropindex - n + j);
            }
            EndUpdate();
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(MultiDDListBox)))
            {
                // Uses the last slot marked during the drag, not the drop point.
                this.MoveSelection(this.lsindex);
            }
            base.OnDragDrop(drgevent);
        }
    }
}
