/*
 * Drives SfBackdropPage through code, its toolbar item, pans sent to the gesture listeners on its
 * content, navigation hosts and drawing, then checks layer positions, bounds, colors, icons and
 * the state-changed event. Most tests start from LaidOutPage, which subscribes to
 * BackLayerStateChanged before laying the page out at 400 x 800, so every percentage the page
 * raises lands in the shared list. With RevealedHeight 50, the revealed front layer sits at 800 -
 * 50 = 750, and the back layer bounds take 750 / 800 of the page height.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Internals;
using Xunit;

namespace Syncfusion.Maui.Backdrop.Tests
{
    /// <summary>
    /// The jobs of SfBackdropPage, on a page laid out at 400 x 800 with the default RevealedHeight of 50.
    /// </summary>
    public class SfBackdropPageTests
    {
        /// <summary>
        /// Percentages raised by BackLayerStateChanged, in order. xUnit builds a new instance for
        /// each test, so the list starts empty every time.
        /// </summary>
        private readonly List<double> percentages = new List<double>();

        [Fact]
        public void NewPageHoldsTheDefaultLayersToolbarItemColorAndTheme()
        {
            var page = new SfBackdropPage();

            // The back layer comes first among the layout's children, so the front layer is drawn
            // over it.
            Assert.Equal(new View[] { page.BackLayer!, page.FrontLayer! }, ((AbsoluteLayout)page.Content).Children);
            var item = Assert.Single(page.ToolbarItems);
            Assert.Equal("Open", item.Text);
            AssertIcon("backdropHamburgerIcon.png", item.IconImageSource);
            Assert.Equal(Color.FromArgb("#512BD4"), page.BackgroundColor);
            Assert.True(page.Resources.ContainsKey("SfBackdropPageTheme"));
        }

        [Fact]
        public void OwnLayersTakeTheOldOnesPlacesAndTheOldOnesAreNoLongerFollowed()
        {
            var page = this.LaidOutPage();
            var oldBackLayer = page.BackLayer!;
            var oldFrontLayer = page.FrontLayer!;
            var backLayer = new BackdropBackLayer();
            var frontLayer = new BackdropFrontLayer();

            page.FrontLayer = frontLayer;
            page.BackLayer = backLayer;

            Assert.Equal(new View[] { backLayer, frontLayer }, ((AbsoluteLayout)page.Content).Children);
            Assert.Equal(new Rect(0, 0, 1, 1), AbsoluteLayout.GetLayoutBounds(frontLayer));
            // The old layers are changed after being replaced. The page background keeps the
            // default and the new back layer keeps full bounds, which shows the page no longer
            // follows the old layers.
            oldBackLayer.BackgroundColor = Colors.Red;
            oldFrontLayer.RevealedHeight = 100;
            Assert.Equal(Color.FromArgb("#512BD4"), page.BackgroundColor);
            Assert.Equal(new Rect(0, 0, 1, 1), AbsoluteLayout.GetLayoutBounds(backLayer));
            backLayer.BackgroundColor = Colors.Blue;
            Assert.Equal(Colors.Blue, page.BackgroundColor);
        }

        [Fact]
        public void RevealAndConcealByCodeMoveTheFrontLayerAndRaiseTheEvent()
        {
            var page = this.LaidOutPage();
            page.FrontLayer!.Content = new ScrollView();

            // Revealing moves the front layer down to 800 - 50 = 750. The back layer is cut to the
            // 750 / 800 above it, and the front layer to its 50 / 800 header.
            page.IsBackLayerRevealed = true;
            Assert.Equal(750, page.FrontLayer.TranslationY);
            Assert.Equal(new Rect(0, 0, 1, 750.0 / 800), AbsoluteLayout.GetLayoutBounds(page.BackLayer!));
            Assert.Equal(new Rect(0, 0, 1, 50.0 / 800), AbsoluteLayout.GetLayoutBounds(page.FrontLayer));

            page.IsBackLayerRevealed = false;
            Assert.Equal(0, page.FrontLayer.TranslationY);
            Assert.Equal(new Rect(0, 0, 1, 1), AbsoluteLayout.GetLayoutBounds(page.FrontLayer));
            // One event is raised for each change: 6.25 is the 50-unit header as a percentage of
            // 800, and 100 is the whole page once concealed.
            Assert.Equal(new[] { 6.25, 100 }, this.percentages);
        }

        [Fact]
        public void StateSetBeforeTheFirstLayoutIsAppliedThereWithoutEvent()
        {
            var page = new SfBackdropPage();
            page.BackLayerStateChanged += (sender, e) => this.percentages.Add(e.CurrentPercentage);
            // The state is set before any size is known, so the page keeps it and places the front
            // layer on the first Layout, raising no event.
            page.IsBackLayerRevealed = true;

            page.Layout(new Rect(0, 0, 400, 800));

            Assert.Equal(750, page.FrontLayer!.TranslationY);
            Assert.Empty(this.percentages);
        }

        [Fact]
        public void ToolbarItemTogglesTheBackLayerAndShowsItsTextAndIcon()
        {
            var page = this.LaidOutPage();
            var item = page.ToolbarItems[0];

            // Activating the item flips IsBackLayerRevealed and swaps the text and icon to the
            // close ones. CloseText set while revealed shows at once, and OpenIconImageSource is
            // used on the next toggle.
            item.Activate();
            Assert.True(page.IsBackLayerRevealed);
            Assert.Equal("Close", item.Text);
            AssertIcon("backdropCloseIcon.png", item.IconImageSource);

            page.CloseText = "Hide";
            Assert.Equal("Hide", item.Text);
            var openIcon = new StreamImageSource();
            page.OpenIconImageSource = openIcon;
            item.Activate();
            Assert.False(page.IsBackLayerRevealed);
            Assert.Equal("Open", item.Text);
            Assert.Same(openIcon, item.IconImageSource);
        }

        /// <summary>
        /// Auto moves the front layer by the back layer content's height, but no further than the
        /// fill position: 200 gives 200, and 1000 is held at 750. Switching to Fill while revealed
        /// moves it to 750 at once.
        /// </summary>
        [Theory]
        [InlineData(200, 200)]
        [InlineData(1000, 750)]
        public void AutoRevealMovesByTheBackLayerContentUpToTheFillPosition(double contentHeight, double expected)
        {
            var page = this.LaidOutPage();
            page.BackLayer!.Content = new ContentView { HeightRequest = contentHeight };
            page.BackLayerRevealOption = RevealOption.Auto;

            page.IsBackLayerRevealed = true;
            Assert.Equal(expected, page.FrontLayer!.TranslationY);

            page.BackLayerRevealOption = RevealOption.Fill;
            Assert.Equal(750, page.FrontLayer.TranslationY);
        }

        [Fact]
        public void SwipeOnTheHeaderDragsTheFrontLayerAndRevealsTheBackLayer()
        {
            var page = this.LaidOutPage();

            // The pan starts at y 20, inside the 50-unit header, so it drags the layer. At y 620
            // the offset is 620 - 20 = 600, and at y 900 it would be 880 but is held at 750.
            page.Content.SendPan(new PanEventArgs(GestureStatus.Started, new Point(200, 20), Point.Zero));
            page.Content.SendPan(new PanEventArgs(GestureStatus.Running, new Point(200, 620), Point.Zero));
            Assert.Equal(600, page.FrontLayer!.TranslationY);
            page.Content.SendPan(new PanEventArgs(GestureStatus.Running, new Point(200, 900), Point.Zero));
            Assert.Equal(750, page.FrontLayer.TranslationY);
            // Completing past the midpoint settles the layer as revealed. The drag itself raises
            // no event, only the one settle with 6.25.
            page.Content.SendPan(new PanEventArgs(GestureStatus.Completed, new Point(200, 900), Point.Zero));

            Assert.True(page.IsBackLayerRevealed);
            Assert.Equal(750, page.FrontLayer.TranslationY);
            Assert.Equal("Close", page.ToolbarItems[0].Text);
            Assert.Equal(new[] { 6.25 }, this.percentages);
        }

        /// <summary>
        /// Concealed, the header spans y 0 to 50; revealed, it spans 750 to 800. A plain drag
        /// settles by the middle of 0..750: offsets 320 and 290 fall back, while 400 and 450
        /// reveal. A fling of 500 down or up wins over a short drag (80 and 690). Pans that start
        /// outside the header (100, 700), or with swiping disabled, leave the state alone.
        /// </summary>
        [Theory]
        [InlineData(false, 20, 340, 0, true, false)]
        [InlineData(false, 20, 420, 0, true, true)]
        [InlineData(true, 760, 460, 0, true, true)]
        [InlineData(true, 760, 300, 0, true, false)]
        [InlineData(false, 20, 100, 500, true, true)]
        [InlineData(true, 760, 700, -500, true, false)]
        [InlineData(false, 100, 600, 0, true, false)]
        [InlineData(true, 700, 200, 0, true, true)]
        [InlineData(false, 20, 600, 0, false, false)]
        public void SwipeSettlesByMidpointOrFlingAndOnlyFromTheHeader(bool revealed, double fromY, double toY, double velocityY, bool enableSwiping, bool expectedRevealed)
        {
            var page = this.LaidOutPage();
            page.IsBackLayerRevealed = revealed;
            page.FrontLayer!.EnableSwiping = enableSwiping;

            page.Content.SendPan(new PanEventArgs(GestureStatus.Started, new Point(200, fromY), Point.Zero));
            page.Content.SendPan(new PanEventArgs(GestureStatus.Running, new Point(200, toY), Point.Zero));
            page.Content.SendPan(new PanEventArgs(GestureStatus.Completed, new Point(200, toY), new Point(0, velocityY)));

            Assert.Equal(expectedRevealed, page.IsBackLayerRevealed);
            Assert.Equal(expectedRevealed ? 750 : 0, page.FrontLayer.TranslationY);
        }

        [Fact]
        public void NewRevealedHeightResizesTheBackLayerAndMovesTheRevealedFrontLayer()
        {
            var page = this.LaidOutPage();
            page.IsBackLayerRevealed = true;

            // A RevealedHeight of 100 on a revealed page moves the front layer to 800 - 100 = 700
            // and shrinks the back layer bounds to 700 / 800.
            page.FrontLayer!.RevealedHeight = 100;

            Assert.Equal(new Rect(0, 0, 1, 700.0 / 800), AbsoluteLayout.GetLayoutBounds(page.BackLayer!));
            Assert.Equal(700, page.FrontLayer.TranslationY);
        }

        [Fact]
        public void NewPageHeightResizesTheBackLayerAndPlacesTheFrontLayerAtOnce()
        {
            var page = this.LaidOutPage();
            page.IsBackLayerRevealed = true;

            // Laying out at a height of 600 puts the revealed front layer at 600 - 50 = 550 with
            // no new event; the list holds only the 6.25 from revealing.
            page.Layout(new Rect(0, 0, 400, 600));

            Assert.Equal(new Rect(0, 0, 1, 550.0 / 600), AbsoluteLayout.GetLayoutBounds(page.BackLayer!));
            Assert.Equal(550, page.FrontLayer!.TranslationY);
            Assert.Equal(new[] { 6.25 }, this.percentages);
        }

        [Fact]
        public void InNavigationPageTheBackLayerFollowsTheBarUntilThePageDisappears()
        {
            // The page is not laid out, because only appearing matters here. On appearing, the
            // back layer takes the bar color and the page background follows it. After
            // disappearing, bar changes no longer reach the page.
            var page = new SfBackdropPage();
            var navigationPage = new NavigationPage(page) { BarBackgroundColor = Colors.Red };

            page.SendAppearing();
            Assert.Equal(Colors.Red, page.BackLayer!.BackgroundColor);
            Assert.Equal(Colors.Red, page.BackgroundColor);
            navigationPage.BarBackgroundColor = Colors.Blue;
            Assert.Equal(Colors.Blue, page.BackgroundColor);

            page.SendDisappearing();
            navigationPage.BarBackgroundColor = Colors.Green;
            Assert.Equal(Colors.Blue, page.BackgroundColor);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InFlyoutPageOrShellTheToolbarShowsArrows(bool inShell)
        {
            var page = this.LaidOutPage();
            var shell = new Shell { CurrentItem = new ShellItem(), FlyoutBackgroundColor = Colors.Orange };
            if (inShell)
            {
                page.Parent = shell.CurrentItem;
                Application.Current = new Application { MainPage = shell };
            }
            else
            {
                // Only the host chain matters, so the flyout page needs no variable.
                new FlyoutPage { Detail = new NavigationPage(page) };
            }

            try
            {
                page.SendAppearing();
                // Hosted this way, the item shows the down and up arrows. In Shell the back layer
                // takes the flyout background; in a flyout page it stays null.
                AssertIcon("backdropDown.png", page.ToolbarItems[0].IconImageSource);
                page.ToolbarItems[0].Activate();
                AssertIcon("backdropUp.png", page.ToolbarItems[0].IconImageSource);
                Assert.Equal(inShell ? Colors.Orange : null, page.BackLayer!.BackgroundColor);
            }
            finally
            {
                // Application.Current is static, so it is cleared even when an assert fails,
                // keeping the shell app out of later tests.
                Application.Current = null;
            }
        }

        [Fact]
        public void FrontLayerDrawsItsBrushWithTransparentBackgroundElseItsBackgroundColor()
        {
            // A brush set on the front layer is moved into drawing: after appearing and layout,
            // Background becomes Brush.Transparent and the layer fills with the brush color. A
            // later brush is taken over the same way. A layer with only BackgroundColor fills with
            // that color.
            var page = new SfBackdropPage { FrontLayer = new BackdropFrontLayer { Background = new SolidColorBrush(Colors.Red) } };
            page.SendAppearing();
            page.Layout(new Rect(0, 0, 400, 800));
            Assert.Same(Brush.Transparent, page.FrontLayer!.Background);
            Assert.Equal(Colors.Red, DrawnColor(page.FrontLayer));

            page.FrontLayer.Background = new SolidColorBrush(Colors.Green);
            Assert.Same(Brush.Transparent, page.FrontLayer.Background);
            Assert.Equal(Colors.Green, DrawnColor(page.FrontLayer));

            Assert.Equal(Colors.Blue, DrawnColor(new BackdropFrontLayer { BackgroundColor = Colors.Blue }));
        }

        private static Color? DrawnColor(IDrawable layer)
        {
            // The proxy is an ICanvas whose calls go to RecordingCanvas.Invoke. It is cast through
            // object to read the recorded color.
            var canvas = DispatchProxy.Create<ICanvas, RecordingCanvas>();
            layer.Draw(canvas, new RectF(0, 0, 400, 800));
            return ((RecordingCanvas)(object)canvas).FilledColor;
        }

        /// <summary>
        /// Compares bytes: the embedded image under the Images resource prefix against what the
        /// item's StreamImageSource yields.
        /// </summary>
        private static void AssertIcon(string file, ImageSource? icon)
        {
            var expected = new MemoryStream();
            typeof(SfBackdropPage).Assembly.GetManifestResourceStream("Syncfusion.Maui.Backdrop.Images." + file)!.CopyTo(expected);
            // The stream factory is called and waited on synchronously through Result.
            var actual = new MemoryStream();
            ((StreamImageSource)icon!).Stream!(CancellationToken.None).Result.CopyTo(actual);
            Assert.Equal(expected.ToArray(), actual.ToArray());
        }

        private SfBackdropPage LaidOutPage()
        {
            var page = new SfBackdropPage();
            // Subscribing before Layout lets the tests see that laying out alone raises no event.
            page.BackLayerStateChanged += (sender, e) => this.percentages.Add(e.CurrentPercentage);
            page.Layout(new Rect(0, 0, 400, 800));
            return page;
        }
    }
}
