/*
 * Checks the Menu declarations against the way the app reads them. Each MenuTypes value except All
 * needs exactly one enabled, non-method entry in the All menu that carries the value in Val. Each
 * enabled PicProcess method entry must name its own method and take the parameters its interaction
 * type needs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;

using PictureProcessLibrary;

using Utilities.Attributes;
using Utilities.Enums;

using Xunit;

namespace PictureProcess.Tests
{
    public class MenuDeclarationTests
    {
        [Fact]
        public void EveryMenuButAllHasAnEntryInTheAllMenu()
        {
            // This is the same query as EnumHelper.GetTypeValues, so the test sees the entries the
            // All menu lists.
            var entries = typeof(MenuTypes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(field => field.GetCustomAttribute<MenuAttribute>())
                .Where(attribute => attribute != null)
                .ToList();

            foreach (MenuTypes menuType in Enum.GetValues(typeof(MenuTypes)))
            {
                if (menuType == MenuTypes.All)
                    continue;
                // Assert.Single fails on zero matches and on two or more; Equals compares the enum
                // value with the boxed Val.
                MenuAttribute entry = Assert.Single(entries, attribute => menuType.Equals(attribute.Val));
                Assert.Equal(MenuTypes.All, entry.MenuType);
                Assert.False(entry.IsMethod);
                Assert.True(entry.IsEnable);
            }
        }

        [Fact]
        public void EveryEnabledMethodEntryCanBeInvokedAsItsInteractionExpects()
        {
            var methods = typeof(PicProcess).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(method => method.GetCustomAttribute<MenuAttribute>()?.IsEnable ?? false)
                .ToList();
            Assert.NotEmpty(methods);

            foreach (MethodInfo method in methods)
            {
                MenuAttribute attribute = method.GetCustomAttribute<MenuAttribute>();
                // The method is found by MethodName through reflection, so the name must match
                // exactly.
                Assert.Equal(method.Name, attribute.MethodName);
                Assert.True(attribute.IsMethod);
                Type[] parameters = method.GetParameters().Select(parameter => parameter.ParameterType).ToArray();
                // Picture and Gif entries fall through with no check on their parameters.
                switch (attribute.Interactive)
                {
                    case InteractiveTypes.Single:
                        // MakeByRefType is what matches the ref Bitmap parameter.
                        Assert.Equal(new[] { typeof(Bitmap).MakeByRefType() }, parameters);
                        break;
                    case InteractiveTypes.PictureAdjust:
                        Assert.Equal(new[] { typeof(Bitmap).MakeByRefType(), typeof(int) }, parameters);
                        Assert.Equal(2, attribute.ValueRange.Length);
                        // InRange includes both ends; for example, Brightness starts at 0, which
                        // lies within -100..100.
                        Assert.InRange(attribute.DefaultValue, attribute.ValueRange[0], attribute.ValueRange[1]);
                        break;
                }
            }
        }
    }
}
