namespace PictureProcess.Properties
{


    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请編輯 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ImageMaps
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageMaps()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PictureProcess.Properties.ImageMaps", typeof(ImageMaps).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Bitmap christmas_01
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_02
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_03
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_04
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_05
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_06
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_07
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_08
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_09
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_10
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_11
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap christmas_12
        {
            get
            {
                object obj = ResourceManager.GetObject("christmas_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_01
        {
            get
            {
                object obj = ResourceManager.GetObject("food_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_02
        {
            get
            {
                object obj = ResourceManager.GetObject("food_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_03
        {
            get
            {
                object obj = ResourceManager.GetObject("food_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_04
        {
            get
            {
                object obj = ResourceManager.GetObject("food_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_05
        {
            get
            {
                object obj = ResourceManager.GetObject("food_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_06
        {
            get
            {
                object obj = ResourceManager.GetObject("food_06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_07
        {
            get
            {
                object obj = ResourceManager.GetObject("food_07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_08
        {
            get
            {
                object obj = ResourceManager.GetObject("food_08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_09
        {
            get
            {
                object obj = ResourceManager.GetObject("food_09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_10
        {
            get
            {
                object obj = ResourceManager.GetObject("food_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_11
        {
            get
            {
                object obj = ResourceManager.GetObject("food_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_12
        {
            get
            {
                object obj = ResourceManager.GetObject("food_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_13
        {
            get
            {
                object obj = ResourceManager.GetObject("food_13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_14
        {
            get
            {
                object obj = ResourceManager.GetObject("food_14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_15
        {
            get
            {
                object obj = ResourceManager.GetObject("food_15", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_16
        {
            get
            {
                object obj = ResourceManager.GetObject("food_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_17
        {
            get
            {
                object obj = ResourceManager.GetObject("food_17", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_18
        {
            get
            {
                object obj = ResourceManager.GetObject("food_18", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_19
        {
            get
            {
                object obj = ResourceManager.GetObject("food_19", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap food_20
        {
            get
            {
                object obj = ResourceManager.GetObject("food_20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_01
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_02
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_03
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_04
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_05
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_06
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_07
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_08
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_09
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_10
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_11
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap monster_12
        {
            get
            {
                object obj = ResourceManager.GetObject("monster_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
