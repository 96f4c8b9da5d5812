using System;

using Utilities.Enums;

namespace Utilities.Attributes
{
    /// <summary>
    /// A menu entry: on a MenuTypes field it opens that menu, on a PicProcess method it runs the
    /// method, and for a sticker or frame it carries the picture in Val.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Method)]
    public class MenuAttribute : Attribute
    {
        public MenuAttribute(object val, MenuTypes menuType, bool isMethod, bool isEnable, string methodName, InteractiveTypes interactive)
        {
            this.Val = val;
            this.MenuType = menuType;
            this.IsMethod = isMethod;
            this.IsEnable = isEnable;
            this.MethodName = methodName;
            this.Interactive = interactive;
        }

        public object Val { get; set; }

        /// <summary>The menu that lists this entry.</summary>
        public MenuTypes MenuType { get; set; }

        public bool IsMethod { get; set; }

        public bool IsEnable { get; set; }

        /// <summary>The PicProcess method that the entry runs.</summary>
        public string MethodName { get; set; }

        public InteractiveTypes Interactive { get; set; }

        /// <summary>The text the menu entry shows.</summary>
        public string Name { get; set; }

        /// <summary>The picture the menu entry shows (a BitmapSource in the app).</summary>
        public object Thumb { get; set; }

        /// <summary>The slider value a PictureAdjust entry starts at.</summary>
        public int DefaultValue { get; set; }

        /// <summary>The slider range of a PictureAdjust entry: [0] minimum, [1] maximum.</summary>
        public int[] ValueRange { get; set; }
    }
}
