/*
 * Builds a WPF window around one TreeMapControl sized 600 by 400 and gives it three sample
 * packages of leaves. Package and Leaf build that data: each leaf gets its package's name as
 * ParentName, and the package receives its leaves through setLeafList. The control's queryDelegate
 * writes the query's type, parent, leaf and total into the window title. Application.Run shows the
 * window and returns when it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace TreeMap.Example
{
    /// <summary>
    /// A window holding one TreeMapControl: three packages of classes, and the hovered tile's Query
    /// in the title.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs its UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Window window = new Window { Title = "TreeMap example", SizeToContent = SizeToContent.WidthAndHeight };
            TreeMapControl treeMap = new TreeMapControl();
            // Layout reads Width and Height, so they are set before the data.
            treeMap.Width = 600;
            treeMap.Height = 400;
            treeMap.queryDelegate = q => window.Title = q.QueryType + ": " + q.ParentName + " / " + q.LeafName + " = " + q.PropertyTotal;

            treeMap.CompositeListProperty = new List<CompositeEntity>
            {
                Package("parser", Leaf("Lexer", 3, 2, 250), Leaf("Parser", 10, 8, 400), Leaf("Token", 0, 1, 60)),
                Package("model", Leaf("Node", 1, 0, 120), Leaf("Tree", 6, 5, 180)),
                Package("ui", Leaf("MainView", 20, 9, 300), Leaf("Dialog", 2, 1, 90), Leaf("Theme", 0, 0, 40)),
            };

            window.Content = treeMap;
            new Application().Run(window);
        }

        static CompositeEntity Package(string name, params LeafEntity[] leaves)
        {
            CompositeEntity package = new CompositeEntity { Name = name };
            foreach (LeafEntity leaf in leaves)
            {
                leaf.ParentName = name;
            }
            package.setLeafList(new List<LeafEntity>(leaves));
            return package;
        }

        static LeafEntity Leaf(string name, int one, int two, int lines)
        {
            // The fourth argument, the line count, becomes PropertyThreeCount.
            return new LeafEntity { Name = name, PropertyOneCount = one, PropertyTwoCount = two, PropertyThreeCount = lines };
        }
    }
}
