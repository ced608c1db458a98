using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode()]
internal sealed class ImageResources2 {
    private static global::System.Resources.ResourceManager resourceManager;
    private static global::System.Globalization.CultureInfo resourceCulture;
    internal ImageResources2() {
    }
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(ImageResources2.resourceManager, null)) {
            global::System.Resources.ResourceManager manager =
                new global::System.Resources.ResourceManager(StringLookup.alk(-374462969), typeof(ImageResources2).Assembly);
            ImageResources2.resourceManager = manager;
        }
        return ImageResources2.resourceManager;
    }
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return ImageResources2.resourceCulture;
    }
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo culture) {
        ImageResources2.resourceCulture = culture;
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap1() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374462948), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap2() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374462858), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap3() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463061), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap4() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463096), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap5() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463008), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap6() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463010), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap7() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463175), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap8() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463121), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap9() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463157), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap10() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463326), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap11() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463329), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap12() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463241), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap13() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463277), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap14() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463478), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap15() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463389), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap16() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463401), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap17() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463564), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap18() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463508), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap19() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463543), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap20() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463711), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap21() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463714), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap22() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463626), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap23() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463661), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap24() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463861), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap25() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463768), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap26() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463808), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap27() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463939), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap28() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463979), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap29() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374463887), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap30() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464088), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap31() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464128), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap32() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464013), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap33() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464043), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap34() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464206), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap35() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464240), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap36() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464179), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap37() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464346), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap38() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464358), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap39() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464260), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap40() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464295), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap41() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464460), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap42() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464406), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap43() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374464419), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap44() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415438), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap45() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415385), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap46() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415394), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap47() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415563), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap48() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415517), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap49() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415531), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap50() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415740), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap51() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415621), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap52() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415659), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap53() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415857), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap54() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415767), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap55() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415805), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap56() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415946), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap57() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415891), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap58() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374415933), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap59() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416072), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap60() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416107), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap61() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416051), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap62() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416215), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap63() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416256), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap64() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416129), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap65() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416192), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap66() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416325), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap67() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416367), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap68() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416307), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap69() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416471), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap70() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416512), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap71() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416414), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap72() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416417), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap73() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416608), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap74() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416612), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap75() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416517), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap76() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416555), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap77() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416717), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap78() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416660), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap79() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416697), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap80() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416835), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap81() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416868), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap82() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416778), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap83() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416811), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap84() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417009), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap85() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416914), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap86() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374416952), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap87() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417113), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap88() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417151), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap89() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417056), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap90() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417062), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap91() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417224), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap92() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417263), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap93() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417206), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap94() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417346), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap95() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417384), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap96() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417331), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap97() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417497), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap98() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417508), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap99() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417418), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap100() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417621), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap101() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417656), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap102() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417568), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap103() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417598), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap104() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417758), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap105() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417763), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap106() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417670), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
    internal static global::System.Drawing.Bitmap ResourceBitmap107() {
        object resource =
            ImageResources2.GetResourceManager().GetObject(StringLookup.alk(-374417703), ImageResources2.resourceCulture);
        return ((global::System.Drawing.Bitmap)(resource));
    }
}
internal sealed class TextStreams {
    public TextStreams() {
    }
    public sealed class TextFileReader:
            StreamReader {
        public TextFileReader(Stream stream) :
            base(stream) {
        }
        public TextFileReader(string path) :
            base(path) {
        }
    }
    public sealed class TextFileWriter:
            StreamWriter {
        public TextFileWriter(Stream stream) :
            base(stream) {
        }
        public TextFileWriter(string path) :
            base(path) {
        }
    }
    public sealed class LineList:
            global::System.Collections.Generic.List<string> {
        private string text;
        public LineList() {
        }
    }
}
