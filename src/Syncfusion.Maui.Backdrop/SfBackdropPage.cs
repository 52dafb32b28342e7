/*
 * Lays out a two-layer backdrop page: one AbsoluteLayout holds the back layer underneath and the
 * front layer on top, and revealing the back layer means translating the front layer down by an
 * offset computed from the page height, the front layer's RevealedHeight and the
 * BackLayerRevealOption. Toggling IsBackLayerRevealed, from the toolbar item or from code,
 * animates the front layer through an SfAnimation and raises BackLayerStateChanged when that
 * animation finishes. A vertical pan on the front layer's grab band drags it directly, then snaps
 * it open or closed and sets the same property while holding back the property's own animation.
 * Layout work waits for the first size allocation, which records the page height. When the front
 * layer's content is a ScrollView, its proportional height is trimmed to the area left below the
 * offset. On appearing, the page takes colors from an enclosing NavigationPage or Shell and
 * switches the toolbar icons to the flyout variants.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Themes;
using System;
using System.ComponentModel;

namespace Syncfusion.Maui.Backdrop
{
    /// <summary>
    /// Represents a class that is used to create and layout Backdrop control.
    /// </summary>
    public class SfBackdropPage : ContentPage, IPanGestureListener, IGestureListener, ITouchListener, IParentThemeElement, IThemeElement
    {
        /// <summary>
        /// Identifies the <see cref="BackLayer"/> dependency property.
        /// </summary>
        public static readonly BindableProperty BackLayerProperty =
           BindableProperty.Create(
               nameof(BackLayer),
               typeof(BackdropBackLayer),
               typeof(SfBackdropPage),
               null,
               BindingMode.Default,
               null,
               OnBackLayerPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="FrontLayer"/> dependency property.
        /// </summary>
        public static readonly BindableProperty FrontLayerProperty =
            BindableProperty.Create(
                nameof(FrontLayer),
                typeof(BackdropFrontLayer),
                typeof(SfBackdropPage),
                null,
                BindingMode.Default,
                null,
                OnFrontLayerPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="OpenIconImageSource"/> dependency property.
        /// </summary>
        public static readonly BindableProperty OpenIconImageSourceProperty =
            BindableProperty.Create(nameof(OpenIconImageSource), typeof(ImageSource), typeof(SfBackdropPage), null, BindingMode.OneWay, null, OnImageSourcePropertyChanged);

        /// <summary>
        /// Identifies the <see cref="CloseIconImageSource"/> dependency property.
        /// </summary>
        public static readonly BindableProperty CloseIconImageSourceProperty =
            BindableProperty.Create(nameof(CloseIconImageSource), typeof(ImageSource), typeof(SfBackdropPage), null, BindingMode.OneWay, null, OnImageSourcePropertyChanged);

        /// <summary>
        /// Identifies the <see cref="OpenText"/> dependency property.
        /// </summary>
        public static readonly BindableProperty OpenTextProperty =
            BindableProperty.Create(nameof(OpenText), typeof(string), typeof(SfBackdropPage), "Open", BindingMode.OneWay, null, OnIconTextPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="CloseText"/> dependency property.
        /// </summary>
        public static readonly BindableProperty CloseTextProperty =
            BindableProperty.Create(nameof(CloseText), typeof(string), typeof(SfBackdropPage), "Close", BindingMode.OneWay, null, OnIconTextPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="IsBackLayerRevealed"/> dependency property.
        /// </summary>
        public static readonly BindableProperty IsBackLayerRevealedProperty =
            BindableProperty.Create(nameof(IsBackLayerRevealed), typeof(bool), typeof(SfBackdropPage), false, BindingMode.OneWay, null, OnIsBackLayerRevealedPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="BackLayerRevealOption"/> dependency property.
        /// </summary>
        public static readonly BindableProperty BackLayerRevealOptionProperty =
            BindableProperty.Create(
                nameof(BackLayerRevealOption),
                typeof(RevealOption),
                typeof(SfBackdropPage),
                RevealOption.Fill,
                BindingMode.OneWay,
                null,
                OnBackLayerRevealOptionPropertyChanged);

        /// <summary>
        /// Holds the back layer at child index 0 and the front layer after it, so the front layer
        /// draws over the back layer.
        /// </summary>
        private readonly AbsoluteLayout mainLayout;
        /// <summary>
        /// Single toolbar item whose text and icon follow IsBackLayerRevealed; clicking it toggles
        /// that property.
        /// </summary>
        private ToolbarItem? hamburgerToolbarItem;
        /// <summary>
        /// NavigationPage or Shell found in OnAppearing; it selects the flyout icon set in
        /// GetToolbarImageSource and is unsubscribed and cleared in OnDisappearing.
        /// </summary>
        private Page? parent;
        /// <summary>
        /// Last height passed to OnSizeAllocated; null until the first allocation, which keeps
        /// reveal changes from animating before the page has a size and lets OnAppearing swap the
        /// front layer brush only before that.
        /// </summary>
        private double? backdropPageHeight = null;
        /// <summary>
        /// Front layer offset at full reveal, captured at the start of each pan; pan positions are
        /// clamped to the range 0 to this value.
        /// </summary>
        private double maxExpandableHeight;
        /// <summary>
        /// Last clamped offset applied during a pan; used to detect drag direction and as the start
        /// of the snap animation.
        /// </summary>
        private double prevTranslatedY;
        /// <summary>
        /// Cleared only while OnPanCompleted sets IsBackLayerRevealed, so the property-changed path
        /// does not start a second animation over the pan's own snap.
        /// </summary>
        private bool allowFrontLayerTransition;
        private bool isPanningEnabled;
        /// <summary>
        /// Direction of the most recent pan movement: true while the finger moves down, which
        /// widens the reveal.
        /// </summary>
        private bool isRevealing;
        /// <summary>
        /// Y of the touch that started the pan; every pan offset is measured relative to it.
        /// </summary>
        private double downY;
        private double lastTouchPoint;
        /// <summary>
        /// Last result of GetFrontLayerTranslatePosition; conceal and re-layout animations start
        /// from it.
        /// </summary>
        private double currentYPosition;
        private SfAnimation? frontLayerAnimator;
        /// <summary>
        /// Set when IsBackLayerRevealed changes on a sized page, so the next finished animation
        /// raises BackLayerStateChanged exactly once and clears it.
        /// </summary>
        private bool canInvokeEvent;

        /// <summary>
        /// Called when BackLayerState is changed.
        /// </summary>
        public event EventHandler<BackLayerStateChangedEventArgs>? BackLayerStateChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="SfBackdropPage"/> class.
        /// </summary>
        public SfBackdropPage()
        {
            LicenseHelper.ValidateLicense(this);
            allowFrontLayerTransition = true;
            mainLayout = new AbsoluteLayout();
            // Both layers are assigned after mainLayout exists, because their property-changed
            // callbacks insert them into mainLayout and skip that step when it is null.
            BackLayer = new BackdropBackLayer();
            // frontLayerAnimator is still null here, so the initial UpdateFrontLayoutState call
            // made by the front layer callback does nothing; the first real placement happens in
            // OnSizeAllocated.
            FrontLayer = new BackdropFrontLayer();
            Content = mainLayout;
            AddHamburgerIcon();
            BackgroundColor = Color.FromArgb("#512bd4");
            // Every animated offset change goes through this one animator; each frame writes the
            // value to FrontLayer.TranslationY and the finish callback does the final resize and
            // event.
            frontLayerAnimator = new SfAnimation(this, value => OnFrontLayerAnimationUpdate(value), OnFrontLayerAnimationFinished, 0, 1, null, 1);
            // Registers this page for the pan callbacks handled in IPanGestureListener.OnPan.
            mainLayout.AddGestureListener(this);
            this.InitializeThemeResources("SfBackdropPageTheme");
        }

        /// <summary>
        /// Gets or sets the visual content of the SfBackdropPage.
        /// This is a bindable property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new View Content
        {
            get
            {
                return (View)GetValue(ContentProperty);
            }

            // Internal setter, so code outside the assembly cannot replace mainLayout as the page
            // content.
            internal set
            {
                SetValue(ContentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a control template that defines the visual structure for the control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ControlTemplate ControlTemplate
        {
            get
            {
                return (ControlTemplate)GetValue(ControlTemplateProperty);
            }

            internal set
            {
                SetValue(ControlTemplateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the area within a page where controls can be placed.
        /// This is a bindable property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Thickness Padding
        {
            get
            {
                return (Thickness)GetValue(PaddingProperty);
            }

            internal set
            {
                SetValue(PaddingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that defines the <see cref="BackdropBackLayer"/> of <see cref="SfBackdropPage"/>.
        /// </summary>
        public BackdropBackLayer? BackLayer
        {
            get
            {
                return (BackdropBackLayer?)GetValue(BackLayerProperty);
            }

            set
            {
                SetValue(BackLayerProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that defines the <see cref="BackdropFrontLayer"/> of <see cref="SfBackdropPage"/>.
        /// </summary>
        public BackdropFrontLayer? FrontLayer
        {
            get { return (BackdropFrontLayer?)GetValue(FrontLayerProperty); }
            set { SetValue(FrontLayerProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="ImageSource"/> of the close icon for <see cref="SfBackdropPage"/>.
        /// </summary>
        public ImageSource? CloseIconImageSource
        {
            get { return (ImageSource?)GetValue(CloseIconImageSourceProperty); }
            set { SetValue(CloseIconImageSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="ImageSource"/> of the open icon for <see cref="SfBackdropPage"/>.
        /// </summary>
        public ImageSource? OpenIconImageSource
        {
            get { return (ImageSource?)GetValue(OpenIconImageSourceProperty); }
            set { SetValue(OpenIconImageSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that defines the open text for <see cref="SfBackdropPage"/>.
        /// </summary>
        public string OpenText
        {
            get { return (string)GetValue(OpenTextProperty); }
            set { SetValue(OpenTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that defines the close text for <see cref="SfBackdropPage"/>.
        /// </summary>
        public string CloseText
        {
            get { return (string)GetValue(CloseTextProperty); }
            set { SetValue(CloseTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that defines whether to show or hide the <see cref="BackdropBackLayer"/> of <see cref="SfBackdropPage"/>.
        /// </summary>
        public bool IsBackLayerRevealed
        {
            get { return (bool)GetValue(IsBackLayerRevealedProperty); }
            set { SetValue(IsBackLayerRevealedProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that determines whether the <see cref="BackdropBackLayer"/> should be displayed 
        /// over the entire available space of the <see cref="SfBackdropPage"/> or according to the content size.
        /// </summary>
        public RevealOption BackLayerRevealOption
        {
            get { return (RevealOption)GetValue(BackLayerRevealOptionProperty); }
            set { SetValue(BackLayerRevealOptionProperty, value); }
        }

        ///<inheritdoc/>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Before the first size allocation, the front layer's Background is moved into
            // FrontLayerBrush and replaced with transparent; FrontLayer_PropertyChanged does the
            // same for later Background changes.
            if (this.FrontLayer != null && !backdropPageHeight.HasValue)
            {
                this.FrontLayer.FrontLayerBrush = this.FrontLayer.Background;
                this.FrontLayer.Background = Brush.Transparent;
            }

            if (this.BackLayer != null)
            {
                if (this.Parent != null)
                {
                    var navigationStack = this.Navigation.NavigationStack;
                    if (navigationStack.Count > 0)
                    {
                        // The top of the navigation stack is taken as the page whose parent may be
                        // a NavigationPage; its bar color is copied to the back layer, which
                        // BackLayer_PropertyChanged then mirrors to the page background.
                        var page = navigationStack[navigationStack.Count - 1];
                        if (page != null)
                        {
                            if (page.Parent is NavigationPage navigationPage)
                            {
                                this.BackLayer.BackgroundColor = navigationPage.BarBackgroundColor;
                                parent = navigationPage;
                                // Keeps the back layer color in step with later BarBackgroundColor
                                // changes; OnDisappearing removes this handler from the stored
                                // parent.
                                this.parent.PropertyChanged += OnParent_PropertyChanged;
                                // Setting parent changes the result of GetToolbarImageSource, so
                                // the toolbar is refreshed when a FlyoutPage wraps the navigation
                                // page.
                                if (this.parent.Parent is FlyoutPage)
                                {
                                    UpdateToolbar();
                                }
                            }
                        }
                    }

                    // Runs after the NavigationPage check, so when a current Shell exists its
                    // flyout color and the Shell itself replace what that check stored.
                    var shell = Shell.Current;
                    if (shell != null && shell.CurrentItem != null)
                    {
                        this.BackLayer.BackgroundColor = shell.FlyoutBackgroundColor;
                        parent = shell;
                        if (shell.CurrentItem.Parent is Shell)
                        {
                            UpdateToolbar();
                        }
                    }
                }
            }
        }

        ///<inheritdoc/>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Only a change of height triggers relayout; a width-only change leaves the layers as
            // they are.
            if (backdropPageHeight != height)
            {
                // Back layer bounds are set before backdropPageHeight is stored, and the front
                // layer is then placed directly without animation because isSizeChanged is true.
                UpdateBackLayerHeight(height);
                this.backdropPageHeight = height;
                UpdateFrontLayoutState(isSizeChanged: true);
            }
        }

        ///<inheritdoc/>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (this.parent != null)
            {
                this.parent.PropertyChanged -= OnParent_PropertyChanged;
                parent = null;
            }
        }

        /// <summary>
        /// Used to get the touch y position.
        /// </summary>
        protected virtual double GetTouchHeight()
        {
            // Height of the band at the top of the front layer where a pan may start;
            // OnPanningStarted measures it from 0 when concealed and from the revealed offset when
            // revealed.
            return FrontLayer!.RevealedHeight;
        }

        private static void OnBackLayerPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfBackdropPage backdropPage)
            {
                var oldBackLayer = (BackdropBackLayer?)oldValue;
                // The old back layer is detached only if it is still a child, and its binding
                // context is cleared along with its handler.
                if (oldBackLayer != null && backdropPage.mainLayout != null && backdropPage.mainLayout.Children.Contains(oldBackLayer))
                {
                    oldBackLayer.BindingContext = null;
                    backdropPage.mainLayout.Children.Remove(oldBackLayer);
                    oldBackLayer.PropertyChanged -= backdropPage.BackLayer_PropertyChanged;
                }

                var newBackLayer = (BackdropBackLayer?)newValue;
                if (newBackLayer != null && backdropPage.mainLayout != null)
                {
                    newBackLayer.PropertyChanged += backdropPage.BackLayer_PropertyChanged;
                    // Bounds 0,0,1,1 with all flags proportional make the back layer fill the page
                    // until UpdateBackLayerHeight shrinks its height.
                    AbsoluteLayout.SetLayoutBounds(newBackLayer, new Rect(0, 0, 1, 1));
                    AbsoluteLayout.SetLayoutFlags(newBackLayer, AbsoluteLayoutFlags.All);
                    // Inserting at index 0 keeps the back layer below the front layer even when it
                    // is replaced after the front layer was added.
                    backdropPage.mainLayout.Children.Insert(0, newBackLayer);
                }
            }
        }

        private static void OnFrontLayerPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfBackdropPage backdropPage)
            {
                var oldFrontLayer = (BackdropFrontLayer?)oldValue;
                if (oldFrontLayer != null && backdropPage.mainLayout != null)
                {
                    if (backdropPage.mainLayout.Children.Contains(oldFrontLayer))
                    {
                        oldFrontLayer.PropertyChanged -= backdropPage.FrontLayer_PropertyChanged;
                        oldFrontLayer.BindingContext = null;
                        backdropPage.mainLayout.Children.Remove(oldFrontLayer);
                    }
                }

                var newFrontLayer = (BackdropFrontLayer?)newValue;
                if (newFrontLayer != null && backdropPage.mainLayout != null)
                {
                    newFrontLayer.PropertyChanged += backdropPage.FrontLayer_PropertyChanged;
                    AbsoluteLayout.SetLayoutBounds(newFrontLayer, new Rect(0, 0, 1, 1));
                    // X and Y stay absolute at 0 while width and height are proportional, so
                    // UpdateFrontLayerHeight can change only the height fraction and the layer
                    // moves solely through TranslationY.
                    AbsoluteLayout.SetLayoutFlags(newFrontLayer, AbsoluteLayoutFlags.HeightProportional | AbsoluteLayoutFlags.WidthProportional);
                    backdropPage.mainLayout.Children.Add(newFrontLayer);
                    // Places the new front layer at the current reveal state without animation.
                    backdropPage.UpdateFrontLayoutState(isSizeChanged: true);
                }
            }
        }

        private static void OnIconTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfBackdropPage backdropPage)
            {
                backdropPage.UpdateToolbar();
            }
        }

        private static void OnImageSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfBackdropPage backdropPage)
            {
                backdropPage.UpdateToolBarIcon();
            }
        }

        private static void OnIsBackLayerRevealedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfBackdropPage backdropPage)
            {
                // Before the first size allocation there is nothing to animate; the toolbar is
                // still updated so its text and icon match the new value.
                if (backdropPage.backdropPageHeight != null)
                {
                    backdropPage.canInvokeEvent = true;
                    backdropPage.UpdateFrontLayoutState();
                }

                backdropPage.UpdateToolbar();
            }
        }

        private static void OnBackLayerRevealOptionPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfBackdropPage backdropPage)
            {
                // WPF-32015 - Need to update frontLayer height when BackLayerRevealedOption is changed in reveal state.
                if (backdropPage.IsBackLayerRevealed)
                {
                    if (backdropPage.frontLayerAnimator != null && backdropPage.backdropPageHeight != null)
                    {
                        // Start must be read before GetFrontLayerTranslatePosition runs, because
                        // that call overwrites currentYPosition with the new target.
                        backdropPage.frontLayerAnimator.Start = backdropPage.currentYPosition;
                        backdropPage.frontLayerAnimator.End = backdropPage.GetFrontLayerTranslatePosition();
                        backdropPage.frontLayerAnimator.Reset();
                        backdropPage.frontLayerAnimator.Forward();
                    }

                    if ((RevealOption)newValue == RevealOption.Auto)
                    {
                        // In Auto mode the revealed offset can differ from Fill, so the ScrollView
                        // front layer is resized to the new offset right away.
                        backdropPage.UpdateFrontLayerHeight(backdropPage.GetFrontLayerTranslatePosition());
                    }
                }
            }
        }

        /// <summary>
        /// Reports how much of the page the front layer still covers: with Height 800 and an offset
        /// of 300 the value is (800 - 300) / 800 * 100 = 62.5; when concealed it is always 100.
        /// </summary>
        private void OnBackLayerStateChanged()
        {
            if (this.BackLayerStateChanged != null)
            {
                var value = ((this.Height - GetFrontLayerTranslatePosition()) / this.Height) * 100;
                this.BackLayerStateChanged(this, new BackLayerStateChangedEventArgs() { CurrentPercentage = this.IsBackLayerRevealed ? value : 100 });
            }
        }

        /// <summary>
        /// Applies only when the front layer content is a ScrollView: its height fraction becomes
        /// (Height - y) / Height, so with Height 800 and y 300 it is 0.625 and the scrollable area
        /// ends at the page bottom; negative results are clamped to 0.
        /// </summary>
        private void UpdateFrontLayerHeight(double y)
        {
            if (this.FrontLayer!.Content != null && this.FrontLayer.Content is ScrollView)
            {
                double height = (this.Height - y) / this.Height;
                height = height > 0 ? height : 0;
                AbsoluteLayout.SetLayoutBounds(this.FrontLayer, new Rect(0, 0, 1, height));
            }
        }

        /// <summary>
        /// Sizes the back layer to the part of the page above the front layer's RevealedHeight
        /// band, for example (800 - 100) / 800 = 0.875; the fraction is clamped to 0 when
        /// RevealedHeight exceeds the height.
        /// </summary>
        private void UpdateBackLayerHeight(double height)
        {
            if (this.FrontLayer != null && this.BackLayer != null)
            {
                double backLayerHeight = (height - this.FrontLayer.RevealedHeight) / height;
                backLayerHeight = backLayerHeight > 0 ? backLayerHeight : 0;
                AbsoluteLayout.SetLayoutBounds(this.BackLayer, new Rect(0, 0, 1, backLayerHeight));
                AbsoluteLayout.SetLayoutFlags(this.BackLayer, AbsoluteLayoutFlags.All);
            }
        }

        /// <summary>
        /// Computes the revealed offset and also stores it in currentYPosition; returns 0 if a
        /// layer is missing.
        /// </summary>
        private double GetFrontLayerTranslatePosition()
        {
            if (this.BackLayer != null && this.FrontLayer != null && this.mainLayout != null)
            {
                var backLayerHeight = this.BackLayer.Content != null ? this.BackLayer.Content.Measure(this.Width, this.Height).Request.Height : 0;
                // Fill mode always uses defaultHeight, leaving RevealedHeight (less
                // Padding.Bottom) of the front layer visible; with layout height 800,
                // RevealedHeight 100 and no padding that is 700.
                var defaultHeight = this.mainLayout.Height - this.FrontLayer.RevealedHeight + this.Padding.Bottom;
                // Auto mode uses the back layer content's measured height, capped at
                // defaultHeight: content measuring 300 gives 300, content measuring 900 gives 700.
                var translateY = this.BackLayerRevealOption == RevealOption.Auto ? backLayerHeight > defaultHeight ? defaultHeight : backLayerHeight : defaultHeight;
                this.currentYPosition = translateY;
                return this.currentYPosition;
            }

            return 0;
        }

        private void FrontLayer_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.FrontLayer.RevealedHeight))
            {
                // A new RevealedHeight changes both the back layer bounds and the revealed offset.
                OnRevealedHeightChanged();
            }

            if (e.PropertyName == nameof(FrontLayer.BackgroundColor))
            {
                this.FrontLayer.InvalidateDrawable();
            }

            if (e.PropertyName == nameof(VisualElement.Background))
            {
                // Any non-transparent Background is moved into FrontLayerBrush and Background is
                // reset to transparent, matching the swap done in OnAppearing.
                if (this.FrontLayer.Background != Brush.Transparent)
                {
                    this.FrontLayer.FrontLayerBrush = this.FrontLayer.Background;
                    this.FrontLayer.Background = Brush.Transparent;
                }

                // A null or empty FrontLayerBrush also triggers a redraw.
                if (Brush.IsNullOrEmpty(this.FrontLayer.FrontLayerBrush))
                {
                    this.FrontLayer.InvalidateDrawable();
                }
            }
        }

        private void OnRevealedHeightChanged()
        {
            UpdateBackLayerHeight(this.Height);

            if (this.IsBackLayerRevealed && this.frontLayerAnimator != null && this.backdropPageHeight != null)
            {
                // Start is taken from currentYPosition before the next call replaces it with the
                // new target offset.
                this.frontLayerAnimator.Start = this.currentYPosition;
                this.frontLayerAnimator.End = this.GetFrontLayerTranslatePosition();
                // When the new offset is smaller the layer moves up, so it is made tall enough
                // first; a larger offset is trimmed in OnFrontLayerAnimationFinished.
                if (this.frontLayerAnimator.Start > frontLayerAnimator.End)
                {
                    this.UpdateFrontLayerHeight(this.GetFrontLayerTranslatePosition());
                }

                this.frontLayerAnimator.Reset();
                this.frontLayerAnimator.Forward();
            }
        }

        private void BackLayer_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.BackLayer.BackgroundColor))
            {
                // The page background follows the back layer color, including colors copied from a
                // NavigationPage or Shell in OnAppearing.
                this.BackgroundColor = this.BackLayer.BackgroundColor;
            }
        }

        private void AddHamburgerIcon()
        {
            // Created in the constructor, before any parent is known, so the first icon is always
            // the non-flyout variant until UpdateToolbar runs.
            hamburgerToolbarItem = new ToolbarItem
            {
                Text = "Open",
                Priority = int.MaxValue,
                Order = ToolbarItemOrder.Primary,
                IconImageSource = GetToolbarImageSource(),
            };
            this.ToolbarItems.Add(hamburgerToolbarItem);
            hamburgerToolbarItem.Clicked += OnToolbarItemClicked;
        }

        private void OnToolbarItemClicked(object? sender, EventArgs e)
        {
            this.IsBackLayerRevealed = !this.IsBackLayerRevealed;
        }

        private ImageSource? GetToolbarImageSource()
        {
            var hasFlyout = false;
            // && binds tighter than ||, so this is true when the stored parent sits inside a
            // FlyoutPage or when the stored parent is a Shell.
            if (this.parent != null && this.parent.Parent is FlyoutPage || this.parent is Shell)
            {
                hasFlyout = true;
            }

            var openImage = hasFlyout ? "backdropDown.png" : "backdropHamburgerIcon.png";
            var closeImage = hasFlyout ? "backdropUp.png" : "backdropCloseIcon.png";

            // A user-set open or close image always wins; otherwise an image embedded in this
            // assembly is chosen by flyout state.
            ImageSource? open = this.OpenIconImageSource ?? ImageSource.FromResource("Syncfusion.Maui.Backdrop.Images." + openImage, null);
            ImageSource? close = this.CloseIconImageSource ?? ImageSource.FromResource("Syncfusion.Maui.Backdrop.Images." + closeImage, null);

            // The close image is shown while the back layer is revealed, the open image while it
            // is concealed.
            return this.IsBackLayerRevealed ? close : open;
        }

        private void UpdateToolbar()
        {
            if (hamburgerToolbarItem != null)
            {
                // Text and icon are refreshed together, so any reveal change keeps both in step.
                hamburgerToolbarItem.Text = this.IsBackLayerRevealed ? this.CloseText : this.OpenText;
                UpdateToolBarIcon();
            }
        }

        private void UpdateToolBarIcon()
        {
            if (hamburgerToolbarItem != null)
            {
                hamburgerToolbarItem.IconImageSource = GetToolbarImageSource();
            }
        }

        private void OnParent_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e != null && e.PropertyName == "BarBackgroundColor" && BackLayer != null)
            {
                // Falls back to the current color when the sender is not a NavigationPage.
                this.BackLayer.BackgroundColor = (sender as NavigationPage)?.BarBackgroundColor ?? this.BackLayer.BackgroundColor;
            }
        }

        private void UpdateFrontLayoutState(bool isSizeChanged = false)
        {
            // Skipped while a pan is completing, because OnPanCompleted starts its own animation
            // from the dragged position.
            if (this.allowFrontLayerTransition)
            {
                if (this.IsBackLayerRevealed)
                {
                    RevealBackView(isSizeChanged);
                }
                else
                {
                    ConcealBackView(isSizeChanged);
                }
            }
        }

        private void RevealBackView(bool isSizeChanged)
        {
            if (this.FrontLayer != null)
            {
                double y = GetFrontLayerTranslatePosition();
                // Negative offsets, for example when RevealedHeight exceeds the layout height, are
                // clamped to 0.
                y = Math.Max(0, y);
                if (this.frontLayerAnimator != null)
                {
                    this.frontLayerAnimator.Start = 0;
                    this.frontLayerAnimator.End = y;
                    this.frontLayerAnimator.Duration = 0.4;
                    // A user toggle animates from 0 to the offset; a size change jumps straight to
                    // the offset and resizes the ScrollView at once.
                    if (!isSizeChanged)
                    {
                        this.frontLayerAnimator.Reset();
                        this.frontLayerAnimator.Forward();
                    }
                    else
                    {
                        FrontLayer.TranslationY = y;
                        UpdateFrontLayerHeight(y);
                    }
                }
            }
        }

        private void ConcealBackView(bool isSizeChanged)
        {
            if (this.FrontLayer != null)
            {
                if (this.frontLayerAnimator != null)
                {
                    // Animates up from the last computed revealed offset to 0.
                    this.frontLayerAnimator.Start = this.currentYPosition;
                    this.frontLayerAnimator.End = 0;
                    this.frontLayerAnimator.Duration = 0.4;
                    if (!isSizeChanged)
                    {
                        // The front layer is restored to full height before it slides up, so it
                        // covers the page during the animation.
                        UpdateFrontLayerHeight(0);
                        this.frontLayerAnimator.Reset();
                        this.frontLayerAnimator.Forward();
                    }
                    else
                    {
                        FrontLayer.TranslationY = 0;
                        UpdateFrontLayerHeight(0);
                    }
                }
            }
        }

        private void OnFrontLayerAnimationFinished()
        {
            // Once a reveal animation ends, the ScrollView front layer is trimmed to the area
            // below the final offset.
            if (this.IsBackLayerRevealed && this.allowFrontLayerTransition)
            {
                this.UpdateFrontLayerHeight(this.GetFrontLayerTranslatePosition());
            }

            // Raised only after a change of IsBackLayerRevealed on a sized page, and only once per
            // change.
            if (this.canInvokeEvent)
            {
                this.OnBackLayerStateChanged();
                this.canInvokeEvent = false;
            }
        }

        private void OnFrontLayerAnimationUpdate(double value)
        {
            this.FrontLayer!.TranslationY = value;
        }

        /// <summary>
        /// Raises after touch action is performed.
        /// </summary>
        /// <param name="e"></param>
        void ITouchListener.OnTouch(Syncfusion.Maui.Core.Internals.PointerEventArgs e)
        {
        }

        /// <summary>
        /// Raises while panning is performed on the view.
        /// </summary>
        /// <param name="e"> Touch pan touch information.</param>
        void IPanGestureListener.OnPan(PanEventArgs e)
        {
            switch (e.Status)
            {
                // Completed and Canceled share one handler, so an interrupted drag still snaps to
                // open or closed.
                case GestureStatus.Started:
                    OnPanningStarted(e);
                    break;
                case GestureStatus.Running:
                    OnPanRunning(e);
                    break;
                case GestureStatus.Completed:
                    OnPanCompleted(e);
                    break;
                case GestureStatus.Canceled:
                    OnPanCompleted(e);
                    break;
            }
        }

        /// <summary>
        /// Decides whether the pan grabbed the front layer; later pan stages do nothing unless
        /// isPanningEnabled was set here.
        /// </summary>
        private void OnPanningStarted(PanEventArgs e)
        {
            if (this.FrontLayer == null || !this.FrontLayer.EnableSwiping)
            {
                return;
            }

            var touch = e.TouchPoint.Y;
            this.downY = touch;
            this.maxExpandableHeight = GetFrontLayerTranslatePosition();
            if (!IsBackLayerRevealed)
            {
                // When concealed the front layer sits at 0, so the grab band runs from 0 to
                // GetTouchHeight().
                if (touch >= 0 && touch <= GetTouchHeight())
                {
                    this.isPanningEnabled = true;
                    this.prevTranslatedY = this.IsBackLayerRevealed ? this.maxExpandableHeight : 0;
                }
                else
                {
                    this.isPanningEnabled = false;
                }
            }
            else
            {
                // When revealed the grab band starts at the revealed offset; with offset 700 and a
                // touch height of 100 a pan starting at y 650 is ignored and one at 750 is
                // accepted.
                if (touch >= 0 && touch >= maxExpandableHeight && touch <= maxExpandableHeight + GetTouchHeight())
                {
                    this.isPanningEnabled = true;
                    this.prevTranslatedY = this.IsBackLayerRevealed ? this.maxExpandableHeight : 0;
                }
                else
                {
                    this.isPanningEnabled = false;
                }
            }
        }

        private void OnPanRunning(PanEventArgs e)
        {
            if (this.isPanningEnabled)
            {
                var y = e.TouchPoint.Y;
                // Converts the drag distance into an absolute offset: when revealed, the revealed
                // offset is added, so with offset 300, downY 320 and y 250 the result is 230.
                var diff = y - this.downY;
                if (this.IsBackLayerRevealed)
                {
                    diff += maxExpandableHeight;
                }

                // Direction is kept when the offset does not change, so a pause does not flip
                // isRevealing.
                if (this.prevTranslatedY != diff)
                {
                    this.isRevealing = this.prevTranslatedY < diff;
                }

                this.lastTouchPoint = y;
                // The offset is clamped to 0 to maxExpandableHeight before it is applied, stored
                // and used to resize the ScrollView.
                diff = GetValidatedTranslationY(diff);
                this.FrontLayer!.TranslationY = diff;
                this.prevTranslatedY = diff;

                UpdateFrontLayerHeight(diff);
            }
        }

        private void OnPanCompleted(PanEventArgs e)
        {
            if (this.isPanningEnabled)
            {
                double translatedPosition = 0;

                // A fast flick of at least 400 in either direction snaps in the direction of the
                // last movement, whatever the distance dragged.
                if (Math.Abs(e.Velocity.Y) >= 400)
                {
                    translatedPosition = this.isRevealing ? this.maxExpandableHeight : 0;
                }
                else
                {
                    // Slow drags compare the final offset with the midpoint: with
                    // maxExpandableHeight 300 the midpoint is 150.
                    var middleHeight = this.maxExpandableHeight / 2;
                    var diff = this.lastTouchPoint - this.downY;
                    if (this.IsBackLayerRevealed)
                    {
                        diff += this.maxExpandableHeight;
                    }

                    // Crossing the midpoint in the direction of movement commits and otherwise
                    // returns: revealing to 200 opens to 300, revealing to 100 closes to 0,
                    // concealing to 100 closes to 0 and concealing to 200 reopens to 300.
                    translatedPosition = this.isRevealing && diff >= middleHeight ? this.maxExpandableHeight : !this.isRevealing && diff <= middleHeight ? 0 : this.isRevealing ? 0 : maxExpandableHeight;
                }

                // Suppresses the property-changed animation; canInvokeEvent is still set there
                // when the value changes, so BackLayerStateChanged fires after the snap animation
                // below. If the value does not change, the callback does not run and no event is
                // raised.
                this.allowFrontLayerTransition = false;
                this.IsBackLayerRevealed = !(translatedPosition == 0);
                if (this.frontLayerAnimator != null)
                {
                    // The snap starts from the last clamped dragged offset rather than from 0 or
                    // the full offset.
                    this.frontLayerAnimator.Start = this.prevTranslatedY;
                    this.frontLayerAnimator.End = translatedPosition;
                    this.frontLayerAnimator.Duration = 0.4;
                    this.frontLayerAnimator.Reset();
                    this.frontLayerAnimator.Forward();
                }

                this.allowFrontLayerTransition = true;
                this.isPanningEnabled = false;
                this.prevTranslatedY = 0;
                if (!this.IsBackLayerRevealed)
                {
                    // A closed front layer gets full height back; an opened one is trimmed when
                    // the animation finishes.
                    this.UpdateFrontLayerHeight(translatedPosition);
                }
            }
        }

        /// <summary>
        /// Clamps a pan offset into 0 to maxExpandableHeight; because the lower bound is checked
        /// last, a negative maximum yields 0.
        /// </summary>
        private double GetValidatedTranslationY(double value)
        {
            if (value > this.maxExpandableHeight)
            {
                value = this.maxExpandableHeight;
            }

            if (value < 0)
            {
                value = 0;
            }

            return value;
        }

        ResourceDictionary IParentThemeElement.GetThemeDictionary()
        {
            // Supplies a new SfBackdropPageStyles dictionary as this control's theme resources,
            // looked up under the key passed to InitializeThemeResources in the constructor.
            return new SfBackdropPageStyles();
        }

        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }

        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }
    }
}
