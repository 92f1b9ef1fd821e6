namespace Controls
{
    public class DiagramOptions
    {
        /// <summary>
        /// Set separately from YP; nothing keeps the two consistent.
        /// </summary>
        public bool YR = false;
        public bool Yp = true;
        public bool YP = true;
        public bool Yr = true;
        public bool FromBottomRight = false;
        public bool ToBottomRight = true;
        public bool AsInjected = true;
    }
}
