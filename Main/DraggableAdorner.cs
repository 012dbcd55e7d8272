using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Main
{
    /// <summary>
    /// Drags a label with DragDrop, carrying the label itself as the data, and shows a copy of it
    /// under the pointer in the adorner layer that operatingLayer chose.
    /// </summary>
    static class DraggableAdorner
    {
        private static AdornerLayer layer;
        private static UIElement relativeTo;
        private static DragAdorner adorner;

        public static void operatingLayer(Visual element)
        {
            layer = AdornerLayer.GetAdornerLayer(element);
        }

        /// <summary>
        /// Returns when the drag ends and leaves the copy in place; removeAdornerLayer takes it
        /// away. The copy is drawn at the pointer moved by offsetX and offsetY, in the label's own
        /// size where width and height are 0.
        /// </summary>
        public static void Drag_MouseDown(object sender, MouseButtonEventArgs e, UIElement relativeTo, int offsetX, int offsetY, int width, int height)
        {
            FrameworkElement source = (FrameworkElement)sender;
            DraggableAdorner.relativeTo = relativeTo;
            Size size = new Size(width > 0 ? width : source.ActualWidth, height > 0 ? height : source.ActualHeight);
            adorner = new DragAdorner(relativeTo, source, size, new Vector(offsetX, offsetY));
            adorner.MoveTo(e.GetPosition(relativeTo));
            layer.Add(adorner);
            DragDrop.DoDragDrop(source, new DataObject(typeof(Label), source), DragDropEffects.Copy);
        }

        public static void removeAdornerLayer()
        {
            if (adorner != null)
            {
                layer.Remove(adorner);
                adorner = null;
            }
        }

        /// <summary>
        /// WPF does not update the mouse position during DoDragDrop, so the copy follows the
        /// cursor's screen position.
        /// </summary>
        public static void Drag_GiveFeedbackEvent(object sender, GiveFeedbackEventArgs e)
        {
            if (adorner != null)
            {
                System.Drawing.Point cursor = System.Windows.Forms.Cursor.Position;
                adorner.MoveTo(relativeTo.PointFromScreen(new Point(cursor.X, cursor.Y)));
            }
        }

        private class DragAdorner : Adorner
        {
            private readonly Brush brush;
            private readonly Size size;
            private readonly Vector offset;
            private Point position;

            public DragAdorner(UIElement adornedElement, Visual source, Size size, Vector offset) : base(adornedElement)
            {
                brush = new VisualBrush(source);
                this.size = size;
                this.offset = offset;
                IsHitTestVisible = false;
            }

            public void MoveTo(Point pointer)
            {
                position = pointer + offset;
                InvalidateVisual();
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                drawingContext.DrawRectangle(brush, null, new Rect(position, size));
            }
        }
    }
}
