using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Backdrop;
using Syncfusion.Maui.Core.Internals;

namespace BackdropExample
{
    /// <summary>
    /// Does a MAUI app's part for an SfBackdropPage, and prints what a user would see after each step.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Shows the page in a 400 x 800 window, taps its toolbar item, then swipes the front layer back up by its header.
        /// </summary>
        public static void Main()
        {
            var page = new SfBackdropPage
            {
                BackLayer = new BackdropBackLayer { Content = new ContentView { HeightRequest = 200 } },
                FrontLayer = new BackdropFrontLayer { Background = new SolidColorBrush(Colors.White), Content = new ScrollView() },
            };
            page.BackLayerStateChanged += (sender, e) => Console.WriteLine($"  BackLayerStateChanged: CurrentPercentage {e.CurrentPercentage}");
            Application.Current = new Application { MainPage = new NavigationPage(page) };

            Step("Appearing", page, () => page.SendAppearing());
            Step("Layout at 400 x 800", page, () => page.Layout(new Rect(0, 0, 400, 800)));
            Step("Tap the toolbar item", page, () => page.ToolbarItems[0].Activate());
            Step("Swipe the front layer's header from y 770 up to y 100", page, () =>
            {
                page.Content.SendPan(new PanEventArgs(GestureStatus.Started, new Point(200, 770), Point.Zero));
                page.Content.SendPan(new PanEventArgs(GestureStatus.Running, new Point(200, 100), Point.Zero));
                page.Content.SendPan(new PanEventArgs(GestureStatus.Completed, new Point(200, 100), Point.Zero));
            });
        }

        private static void Step(string name, SfBackdropPage page, Action action)
        {
            Console.WriteLine(name);
            action();
            Console.WriteLine($"  IsBackLayerRevealed {page.IsBackLayerRevealed}, front layer TranslationY {page.FrontLayer!.TranslationY}, "
                + $"back layer bounds {AbsoluteLayout.GetLayoutBounds(page.BackLayer!)}, toolbar item \"{page.ToolbarItems[0].Text}\"");
        }
    }
}
