/*
 * Turns a list of containers and leaves into WPF rectangles sized by PropertyThreeCount and
 * coloured by smell density. Assigning CompositeListProperty, or calling setCompositeList then
 * show, runs the pipeline. process sorts the containers, splits the control's Width by Height area
 * into alternating horizontal and vertical strips, has processLeaves split each container the same
 * way, and builds shapeList. show then moves shapeList onto treeMapGrid. Leaf rectangles report
 * hover through queryDelegate, and the enter and leave handlers share oldBrush to restore the
 * fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TreeMap
{
    /// <summary>
    /// The main class of TreeMap Control, for binding and constructing array of shapes to hold for showing 
    /// </summary>
    public partial class TreeMapControl : UserControl
    {
        public delegate void InvokeQuery(Query q);
        /// <summary>
        /// The change callback forwards the new value to the CLR setter, so binding a list triggers
        /// the default thresholds, layout and redraw.
        /// </summary>
        public static readonly DependencyProperty CompositeListPropertyProperty = DependencyProperty.Register("CompositeListProperty", typeof(List<CompositeEntity>), typeof(TreeMapControl),
            new PropertyMetadata(null, (d, e) => ((TreeMapControl)d).CompositeListProperty = (List<CompositeEntity>)e.NewValue));

        List<CompositeEntity> compositeList;
        List<Shape> shapeList;
        Brush oldBrush;
        Brush highlightBrush;

        /// <summary>
        /// Upper bounds of the five colour bands, copied from a Thresholds object by
        /// setCompositeList.
        /// </summary>
        float threshold1, threshold2, threshold3, threshold4, threshold5;

        /// <summary>
        /// Called with a SET query when the pointer enters a leaf and a RESET query when it leaves.
        /// When null, hover still highlights but no query is sent.
        /// </summary>
        public InvokeQuery queryDelegate
        {
            get;
            set;
        }

        public List<CompositeEntity> CompositeListProperty
        {
            // Unlike setCompositeList, this setter also calls show, so assigning the property is
            // enough to redraw.
            set
            {
                // the default thresholds go here
                Thresholds th = new Thresholds();
                th.Threshold1 = Constants.THRESHOLD_ALL_1_VALUE;
                th.Threshold2 = Constants.THRESHOLD_ALL_2_VALUE;
                th.Threshold3 = Constants.THRESHOLD_ALL_3_VALUE;
                th.Threshold4 = Constants.THRESHOLD_ALL_4_VALUE;
                th.Threshold5 = Constants.THRESHOLD_ALL_5_VALUE;
                setCompositeList(value,th);
                show();
            }
            get
            {
                return this.compositeList;
            }
        }

        public TreeMapControl()
        {
            InitializeComponent();
            compositeList = new List<CompositeEntity>();
            // Built once and reused as the hover fill for every leaf.
            highlightBrush = getBrush("#FF884EA0", "#FFC39BD3");
        }

        /// <summary>
        /// Lays out the list in place but does not draw; show must follow to put the new shapes on
        /// the grid.
        /// </summary>
        public void setCompositeList(List<CompositeEntity> list, Thresholds thresholds)
        {
            this.compositeList = list;
            threshold1 = thresholds.Threshold1;
            threshold2 = thresholds.Threshold2;
            threshold3 = thresholds.Threshold3;
            threshold4 = thresholds.Threshold4;
            threshold5 = thresholds.Threshold5;
            process();
            
        }

        /// <summary>
        /// Pre-processing the TreeMap before drawing the shapes
        /// </summary>
        private void process()
        {
            // Largest containers come first, so they receive the first and longest strips.
            this.compositeList = this.compositeList.OrderByDescending(o => o.TotalPropertyThreeCount).ToList();
            int totalCount = getTotalLOC();

            // flag starts false, so the first container takes a horizontal strip across the
            // remaining width, and later ones alternate between horizontal and vertical strips.
            // Example on a 100 by 100 control with totals 60 and 40: the first gets area 6000,
            // height 6000/100 = 60 and width 100 at (0,0). The second gets area 4000 over the
            // remaining height 40, so width 100 at (0,60), filling the control.
            bool flag = false;

            double actWidth = this.Width;
            double actHeight = this.Height;

            double stripX = 0;
            double stripY = 0;

            foreach (CompositeEntity entity in compositeList)
            {
                if (flag)
                {
                    if (totalCount > 0 && actHeight > 0)
                    {
                        // The area is the container's share of the whole control, but it is
                        // divided by the side still left, so the strips tile the remaining
                        // rectangle.
                        Double area = ((Double)entity.TotalPropertyThreeCount / totalCount) * (this.Width * this.Height);
                        entity.Width = area / actHeight;
                    }
                    else
                    {
                        // With no counts or no height left, the strip gets zero width instead of
                        // dividing by zero.
                        entity.Width = 0;
                    }
                    entity.Height = actHeight;
                    entity.X = stripX;
                    entity.Y = stripY;
                    stripX += entity.Width;
                    actWidth -= entity.Width;

                    processLeaves(entity);
                }
                else
                {
                    if (totalCount > 0 && actWidth > 0)
                    {
                        Double area = ((Double)entity.TotalPropertyThreeCount / totalCount) * (this.Width * this.Height);
                        entity.Height = area / actWidth;

                    }
                    else
                    {
                        entity.Height = 0;
                    }
                    entity.Width = actWidth;
                    entity.X = stripX;
                    entity.Y = stripY;
                    stripY += entity.Height;
                    actHeight -= entity.Height;

                    processLeaves(entity);
                }
                flag = !flag;
            }

            // convert to shape
            shapeList = new List<Shape>();
            foreach (CompositeEntity entity in compositeList)
            {
                Rectangle rectShape = new Rectangle();
                // Math.Abs keeps sizes non-negative as WPF requires. Position comes from Margin,
                // which acts as an offset because show aligns the grid top-left.
                rectShape.Height = Math.Abs(entity.Height);
                rectShape.Width = Math.Abs(entity.Width);
                rectShape.Margin = new Thickness(entity.X, entity.Y, 0, 0);
                rectShape.Stroke = (SolidColorBrush)new BrushConverter().ConvertFrom(Constants.BRUSH5);
                rectShape.StrokeThickness = 1;
                // Each container shape is added before its leaves, so leaves draw on top of the
                // container outline.
                shapeList.Add(rectShape);

                foreach (LeafEntity leaf in entity.getLeafList())
                {
                    Rectangle leafShape = new Rectangle();

                    leafShape.Height = Math.Abs(leaf.Height);
                    leafShape.Width = Math.Abs(leaf.Width);
                    leafShape.Margin = new Thickness(leaf.X, leaf.Y, 0, 0);
                    leafShape.Stroke = getFillStroke(leaf);
                    // Stroke and fill share one brush chosen by density; the mouse handlers swap
                    // the fill only.
                    leafShape.Fill = leafShape.Stroke;
                    leafShape.StrokeThickness = 1;
                    // The handlers read the leaf back from Tag to build their query.
                    leafShape.Tag = leaf;
                    leafShape.MouseEnter += new MouseEventHandler(rectangle_MouseEnter);
                    leafShape.MouseLeave += new MouseEventHandler(rectangle_MouseLeave);
                    
                    shapeList.Add(leafShape);
                }

            }

        }

        /// <summary>
        /// Puts back the fill saved by rectangle_MouseEnter. It sends a RESET query whose
        /// PropertyTotal is the leaf's raw PropertyThreeCount, not its density.
        /// </summary>
        void rectangle_MouseLeave(object sender, MouseEventArgs e)
        {
            base.OnMouseLeave(e);

            Rectangle rect = null;
            try
            {
                rect = (Rectangle)sender;
            }
            catch (Exception e1)
            {
                oldBrush = null;
                return;
            }

            if (rect == null)
            {
                return;
            }

            // oldBrush is null before any hover or after a failed cast; the fill is then left as
            // it is.
            if (oldBrush != null)
            {
                rect.Fill = oldBrush;
            }

            Query query = new Query();
            LeafEntity leaf = null;
            try
            {
                leaf = (LeafEntity)rect.Tag;
            }
            catch (Exception e2)
            {
                return;
            }

            query.QueryType = QueryType.RESET;
            query.LeafName = leaf.Name;
            query.ParentName = leaf.ParentName;
            query.PropertyTotal = leaf.PropertyThreeCount;
            if (queryDelegate != null)
            {
                queryDelegate.Invoke(query);
            }

        }

        /// <summary>
        /// Saves the current fill in oldBrush, paints the highlight brush, and sends a SET query
        /// carrying the leaf's smell density.
        /// </summary>
        void rectangle_MouseEnter(object sender, MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            Rectangle rect = null;
            try
            {
                rect = (Rectangle)sender;
            }
            catch (Exception e1)
            {
                oldBrush = null;
                return;
            }

            if (rect == null)
            {
                return;
            }

            // Only one saved brush exists, so this relies on each enter being followed by the
            // matching leave before another leaf is entered.
            oldBrush = rect.Fill;
            rect.Fill = this.highlightBrush;

            Query query = new Query();
            LeafEntity leaf = null;
            try
            {
                leaf = (LeafEntity)rect.Tag;
            }
            catch (Exception e2)
            {
                return;
            }

            query.QueryType = QueryType.SET;
            query.LeafName = leaf.Name;
            query.ParentName = leaf.ParentName;
            query.PropertyTotal = getSmellDensity(leaf);
            if (queryDelegate != null)
            {
                queryDelegate.Invoke(query);
            }

        }

        /// <summary>
        /// Splits a container among its leaves with the same alternating strips as process, but
        /// starting with a vertical strip and inset by one unit on each side. Example: a 100 by 60
        /// container becomes 98 by 58 from (X+1, Y+1). With leaves of 30 and 10 out of 40, the
        /// first gets width 0.75*5684/58 = 73.5. The second, 1421 over the remaining width 24.5,
        /// gets height 58.
        /// </summary>
        private void processLeaves(CompositeEntity entity)
        {
            // sort elements of each container first
            entity.sortLeafList();

            bool flagl = true;
            double actHeight = adjust(entity.Height);
            double actWidth = adjust(entity.Width);
            double area = actHeight * actWidth;

            double stripX = entity.X + 1;
            double stripY = entity.Y + 1;

            foreach (LeafEntity leaf in entity.getLeafList())
            {
                if (flagl)
                {
                    if (entity.TotalPropertyThreeCount > 0 && actHeight > 0)
                    {
                        Double leafArea = ((Double)leaf.PropertyThreeCount / entity.TotalPropertyThreeCount) * area;
                        leaf.Width = leafArea / actHeight;
                    }
                    else
                    {
                        leaf.Width = 0;
                    }
                    leaf.Height = actHeight;
                    leaf.X = stripX;
                    leaf.Y = stripY;
                    stripX += leaf.Width;
                    actWidth -= leaf.Width;
                }
                else
                {
                    if (entity.TotalPropertyThreeCount > 0 && actWidth > 0)
                    {
                        Double leafArea = ((Double)leaf.PropertyThreeCount / entity.TotalPropertyThreeCount) * area;
                        leaf.Height = leafArea / actWidth;
                    }
                    else
                    {
                        leaf.Height = 0;
                    }
                    leaf.Width = actWidth;
                    leaf.X = stripX;
                    leaf.Y = stripY;
                    stripY += leaf.Height;
                    actHeight -= leaf.Height;
                }
                flagl = !flagl;
            }
        }

        /// <summary>
        /// Removes one unit per side for the inset. Sides of 2 or less are kept whole, so the size
        /// never drops to zero or below.
        /// </summary>
        private double adjust(double side)
        {
            if (side - 2 > 0)
            {
                return side - 2;
            }
            return side;
        }

        /// <summary>
        /// Specifying the colors for different level of smells
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private Brush getFillStroke(LeafEntity entity)
        {
            // Each band excludes its lower bound and includes its upper, so a value equal to a
            // threshold gets the lower band. With the defaults, density 45 lies in (40, 60] and
            // returns the BRUSH2 pair. Anything above Threshold5 falls through to the last brush.
            Double value = getSmellDensity(entity);
            if (value <= threshold1)
            {
                return getBrush(Constants.BRUSH0, Constants.BRUSH0_1);
            }
            else if (value > threshold1 && value <= threshold2)
            {
                return getBrush(Constants.BRUSH1, Constants.BRUSH1_1);
            }
            else if (value > threshold2 && value <= threshold3)
            {
                return getBrush(Constants.BRUSH2, Constants.BRUSH2_1);
            }
            else if (value > threshold3 && value <= threshold4)
            {
                return getBrush(Constants.BRUSH3, Constants.BRUSH3_1);
            }
            else if (value > threshold4 && value <= threshold5)
            {
                return getBrush(Constants.BRUSH4, Constants.BRUSH4_1);
            }
            return getBrush(Constants.BRUSH5, Constants.BRUSH4);
        }

        /// <summary>
        /// Calculate the smell density for either class or package
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public Double getSmellDensity(LeafEntity entity)
        {
            // calculate smell density
            if (entity.PropertyThreeCount > 0)
            {
                // Counts one and two together per thousand of PropertyThreeCount: 2 and 1 with 600
                // give 3000/600 = 5. A zero or negative PropertyThreeCount returns 0, the lowest
                // band.
                return ((Double)(entity.PropertyOneCount + entity.PropertyTwoCount) * 1000) / entity.PropertyThreeCount;
            }
            return 0;

        }

        private LinearGradientBrush getBrush(string firstColor, string secondColor)
        {
            // The gradient runs diagonally from top-left to bottom-right. The first colour is
            // solid up to a quarter of the way, then blends into the second.
            LinearGradientBrush brush = new LinearGradientBrush() { StartPoint = new Point(0, 0), EndPoint = new Point(1, 1) };
            GradientStop color1 = new GradientStop();
            color1.Color = (Color)ColorConverter.ConvertFromString(firstColor);
            color1.Offset = .25;
            GradientStop color2 = new GradientStop();
            color2.Color = (Color)ColorConverter.ConvertFromString(secondColor);
            color2.Offset = 1;
            brush.GradientStops.Add(color1);
            brush.GradientStops.Add(color2);
            return brush;
        }

        private void printShapes(List<CompositeEntity> compositeList)
        {
            foreach (CompositeEntity rect in compositeList)
            {
                // Writes each container's position and size to the console, one line per
                // container.
                Console.Out.WriteLine("X:" + rect.X + " Y:" + rect.Y + " Height:" + rect.Height + " Width:" + rect.Width);
            }
        }

        /// <summary>
        /// Sums container totals. process uses this as the denominator, so container shares add up
        /// to the whole control area.
        /// </summary>
        private int getTotalLOC()
        {
            int total = 0;

            foreach (CompositeEntity entity in compositeList)
            {
                total += entity.TotalPropertyThreeCount;
            }

            return total;
        }

        /// <summary>
        /// Shapes replace whatever an earlier call put on the canvas. This throws if process has
        /// not built shapeList.
        /// </summary>
        public void show()
        {
            this.treeMapGrid.HorizontalAlignment = HorizontalAlignment.Left;
            this.treeMapGrid.VerticalAlignment = VerticalAlignment.Top;
            this.treeMapGrid.Children.Clear();

            foreach (Shape shape in shapeList)
            {
                this.treeMapGrid.Children.Add(shape);
            }
        }
        
    }
}
