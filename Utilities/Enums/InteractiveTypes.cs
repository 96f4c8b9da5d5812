namespace Utilities.Enums
{
    /// <summary>
    /// How a menu entry works once clicked.
    /// </summary>
    public enum InteractiveTypes
    {
        /// <summary>Runs the operation once on the picture.</summary>
        Single,
        /// <summary>Places a picture (sticker or frame) over the preview, applied on confirm.</summary>
        Picture,
        /// <summary>Recomputes the preview from the slider value.</summary>
        PictureAdjust,
        Gif
    }
}
