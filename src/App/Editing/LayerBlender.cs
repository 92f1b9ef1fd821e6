/*
 * Stores one layer pane's blending setup as plain state: a source fixed at construction, then
 * target settings, mask settings and three rectangles. Each group is written together by one
 * internal setter and read back through public getters. No setter checks or combines its values,
 * and nothing here enforces an order of calls; until a setter runs, the getters return the field
 * initializers.
 */
namespace App.Editing
{
    using System.Drawing;

    public sealed class LayerBlender
    {
        /// <summary>
        /// The constructor is the only place that assigns source, so it never changes after
        /// creation.
        /// </summary>
        private QueryEditor.LayerPane source = null;
        private PaneGroup target = null;
        private QueryEditor.LayerPane overlay = null;
        /// <summary>
        /// Until ConfigureTarget runs, target and overlay stay null with blend mode BlendMode.Normal and
        /// amount 0.5.
        /// </summary>
        private BlendMode blendMode = BlendMode.Normal;
        private double blendAmount = 0.5;
        /// <summary>
        /// Until ConfigureMask runs, visible is false, mask is null, filter is BlendMode.Normal and
        /// threshold is 0.5.
        /// </summary>
        private bool visible = false;
        private QueryEditor.LayerPane mask = null;
        private BlendMode filter = BlendMode.Normal;
        private double threshold = 0.5;
        /// <summary>
        /// The three regions stay Rectangle.Empty until SetRegions replaces them together.
        /// </summary>
        private Rectangle bounds = Rectangle.Empty;
        private Rectangle clipArea = Rectangle.Empty;
        private Rectangle margin = Rectangle.Empty;

        internal LayerBlender(QueryEditor.LayerPane source)
        {
            this.source = source;
        }

        public QueryEditor.LayerPane GetSource()
        {
            return this.source;
        }

        public PaneGroup GetTarget()
        {
            return this.target;
        }

        public QueryEditor.LayerPane GetOverlay()
        {
            return this.overlay;
        }

        public BlendMode GetBlendMode()
        {
            return this.blendMode;
        }

        public double GetBlendAmount()
        {
            return this.blendAmount;
        }

        public bool IsVisible()
        {
            return this.visible;
        }

        public QueryEditor.LayerPane GetMask()
        {
            return this.mask;
        }

        public BlendMode GetFilter()
        {
            return this.filter;
        }

        public double GetThreshold()
        {
            return this.threshold;
        }

        public Rectangle GetBounds()
        {
            return this.bounds;
        }

        public Rectangle GetClipArea()
        {
            return this.clipArea;
        }

        public Rectangle GetMargin()
        {
            return this.margin;
        }

        /// <summary>
        /// Overwrites all four target fields at once; blendAmount is stored as given, with no
        /// clamping, so callers own its range.
        /// </summary>
        internal void ConfigureTarget(PaneGroup target, QueryEditor.LayerPane overlay, BlendMode blendMode, double blendAmount)
        {
            this.target = target;
            this.overlay = overlay;
            this.blendMode = blendMode;
            this.blendAmount = blendAmount;
        }

        internal void ConfigureMask(bool visible, QueryEditor.LayerPane mask, BlendMode filter, double threshold)
        {
            this.visible = visible;
            this.mask = mask;
            this.filter = filter;
            this.threshold = threshold;
        }

        /// <summary>
        /// Replaces all three rectangles in one call; no member changes just one of them.
        /// </summary>
        internal void SetRegions(Rectangle bounds, Rectangle clipArea, Rectangle margin)
        {
            this.bounds = bounds;
            this.clipArea = clipArea;
            this.margin = margin;
        }
    }
}
