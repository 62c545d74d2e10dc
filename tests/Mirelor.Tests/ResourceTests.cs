using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Mirelor.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void TextLibImagesAndItemIconsLoadEveryMember()
        {
            foreach (var t in new[] { typeof(Resource.TextLib), typeof(Resource.Images), typeof(Resource.ItemIcons) })
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Static))
                    if (p.PropertyType != typeof(ResourceManager) && p.PropertyType != typeof(CultureInfo))
                        Assert.True(p.GetValue(null) != null, t.Name + "." + p.Name);

            string update = string.Format(Resource.TextLib.Update_Force_Message_Param2, "1.0.0", "2.0.0");
            Assert.Contains("1.0.0", update);
            Assert.Contains("2.0.0", update);
            Assert.NotEqual(Resource.TextLib.IconPanel_Hide, Resource.TextLib.IconPanel_More);   // IconPanel reads its state from the label
            using (Graphics.FromImage(Resource.ItemIcons.plugin_block)) { }                       // 070 draws the purchase mark on a copy
        }
    }
}
