[System.Diagnostics.DebuggerNonUserCode()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ImageResources {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ImageResources() {
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringLookup.Get(-374417869), typeof(ImageResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    private static System.Drawing.Bitmap GetBitmap(int key) {
        object obj = GetResourceManager().GetObject(StringLookup.Get(key), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImage001() { return GetBitmap(-374417912); }
    
    internal static System.Drawing.Bitmap GetImage002() { return GetBitmap(-374417895); }
    
    internal static System.Drawing.Bitmap GetImage003() { return GetBitmap(-374417818); }
    
    internal static System.Drawing.Bitmap GetImage004() { return GetBitmap(-374417799); }
    
    internal static System.Drawing.Bitmap GetImage005() { return GetBitmap(-374417841); }
    
    internal static System.Drawing.Bitmap GetImage006() { return GetBitmap(-374417853); }
    
    internal static System.Drawing.Bitmap GetImage007() { return GetBitmap(-374417833); }
    
    internal static System.Drawing.Bitmap GetImage008() { return GetBitmap(-374418011); }
    
    internal static System.Drawing.Bitmap GetImage009() { return GetBitmap(-374417999); }
    
    internal static System.Drawing.Bitmap GetImage010() { return GetBitmap(-374418044); }
    
    internal static System.Drawing.Bitmap GetImage011() { return GetBitmap(-374418028); }
    
    internal static System.Drawing.Bitmap GetImage012() { return GetBitmap(-374417949); }
    
    internal static System.Drawing.Bitmap GetImage013() { return GetBitmap(-374417971); }
    
    internal static System.Drawing.Bitmap GetImage014() { return GetBitmap(-374417955); }
    
    internal static System.Drawing.Bitmap GetImage015() { return GetBitmap(-374418133); }
    
    internal static System.Drawing.Bitmap GetImage016() { return GetBitmap(-374418113); }
    
    internal static System.Drawing.Bitmap GetImage017() { return GetBitmap(-374418125); }
    
    internal static System.Drawing.Bitmap GetImage018() { return GetBitmap(-374418145); }
    
    internal static System.Drawing.Bitmap GetImage019() { return GetBitmap(-374418076); }
    
    internal static System.Drawing.Bitmap GetImage020() { return GetBitmap(-374418055); }
    
    internal static System.Drawing.Bitmap GetImage021() { return GetBitmap(-374418099); }
    
    internal static System.Drawing.Bitmap GetImage022() { return GetBitmap(-374418083); }
    
    internal static System.Drawing.Bitmap GetImage023() { return GetBitmap(-374418265); }
    
    internal static System.Drawing.Bitmap GetImage024() { return GetBitmap(-374418248); }
    
    internal static System.Drawing.Bitmap GetImage025() { return GetBitmap(-374418300); }
    
    internal static System.Drawing.Bitmap GetImage026() { return GetBitmap(-374418286); }
    
    internal static System.Drawing.Bitmap GetImage027() { return GetBitmap(-374418206); }
    
    internal static System.Drawing.Bitmap GetImage028() { return GetBitmap(-374418225); }
    
    internal static System.Drawing.Bitmap GetImage029() { return GetBitmap(-374418237); }
    
    internal static System.Drawing.Bitmap GetImage030() { return GetBitmap(-374418217); }
    
    internal static System.Drawing.Bitmap GetImage031() { return GetBitmap(-374418395); }
    
    internal static System.Drawing.Bitmap GetImage032() { return GetBitmap(-374418381); }
    
    internal static System.Drawing.Bitmap GetImage033() { return GetBitmap(-374418432); }
    
    internal static System.Drawing.Bitmap GetImage034() { return GetBitmap(-374418414); }
    
    internal static System.Drawing.Bitmap GetImage035() { return GetBitmap(-374418334); }
    
    internal static System.Drawing.Bitmap GetImage036() { return GetBitmap(-374418314); }
    
    internal static System.Drawing.Bitmap GetImage037() { return GetBitmap(-374418358); }
    
    internal static System.Drawing.Bitmap GetImage038() { return GetBitmap(-374418343); }
    
    internal static System.Drawing.Bitmap GetImage039() { return GetBitmap(-374418523); }
    
    internal static System.Drawing.Bitmap GetImage040() { return GetBitmap(-374418546); }
    
    internal static System.Drawing.Bitmap GetImage041() { return GetBitmap(-374418537); }
    
    internal static System.Drawing.Bitmap GetImage042() { return GetBitmap(-374418464); }
    
    internal static System.Drawing.Bitmap GetImage043() { return GetBitmap(-374418491); }
    
    internal static System.Drawing.Bitmap GetImage044() { return GetBitmap(-374418645); }
    
    internal static System.Drawing.Bitmap GetImage045() { return GetBitmap(-374418674); }
    
    internal static System.Drawing.Bitmap GetImage046() { return GetBitmap(-374418668); }
    
    internal static System.Drawing.Bitmap GetImage047() { return GetBitmap(-374418566); }
    
    internal static System.Drawing.Bitmap GetImage048() { return GetBitmap(-374418620); }
    
    internal static System.Drawing.Bitmap GetImage049() { return GetBitmap(-374418773); }
    
    internal static System.Drawing.Bitmap GetImage050() { return GetBitmap(-374418801); }
    
    internal static System.Drawing.Bitmap GetImage051() { return GetBitmap(-374418796); }
    
    internal static System.Drawing.Bitmap GetImage052() { return GetBitmap(-374418717); }
    
    internal static System.Drawing.Bitmap GetImage053() { return GetBitmap(-374418704); }
    
    internal static System.Drawing.Bitmap GetImage054() { return GetBitmap(-374418751); }
    
    internal static System.Drawing.Bitmap GetImage055() { return GetBitmap(-374418897); }
    
    internal static System.Drawing.Bitmap GetImage056() { return GetBitmap(-374418881); }
    
    internal static System.Drawing.Bitmap GetImage057() { return GetBitmap(-374418895); }
    
    internal static System.Drawing.Bitmap GetImage058() { return GetBitmap(-374418938); }
    
    internal static System.Drawing.Bitmap GetImage059() { return GetBitmap(-374418928); }
    
    internal static System.Drawing.Bitmap GetImage060() { return GetBitmap(-374418845); }
    
    internal static System.Drawing.Bitmap GetImage061() { return GetBitmap(-374418824); }
    
    internal static System.Drawing.Bitmap GetImage062() { return GetBitmap(-374418849); }
    
    internal static System.Drawing.Bitmap GetImage063() { return GetBitmap(-374419037); }
    
    internal static System.Drawing.Bitmap GetImage064() { return GetBitmap(-374419022); }
    
    internal static System.Drawing.Bitmap GetImage065() { return GetBitmap(-374419042); }
    
    internal static System.Drawing.Bitmap GetImage066() { return GetBitmap(-374419055); }
    
    internal static System.Drawing.Bitmap GetImage067() { return GetBitmap(-374418948); }
    
    internal static System.Drawing.Bitmap GetImage068() { return GetBitmap(-374418993); }
    
    internal static System.Drawing.Bitmap GetImage069() { return GetBitmap(-374419005); }
    
    internal static System.Drawing.Bitmap GetImage070() { return GetBitmap(-374418984); }
    
    internal static System.Drawing.Bitmap GetImage071() { return GetBitmap(-374419161); }
    
    internal static System.Drawing.Bitmap GetImage072() { return GetBitmap(-374419142); }
    
    internal static System.Drawing.Bitmap GetImage073() { return GetBitmap(-374419187); }
    
    internal static System.Drawing.Bitmap GetImage074() { return GetBitmap(-374419172); }
    
    internal static System.Drawing.Bitmap GetImage075() { return GetBitmap(-374419183); }
    
    internal static System.Drawing.Bitmap GetImage076() { return GetBitmap(-374419079); }
    
    internal static System.Drawing.Bitmap GetImage077() { return GetBitmap(-374419106); }
    
    internal static System.Drawing.Bitmap GetImage078() { return GetBitmap(-374419293); }
    
    internal static System.Drawing.Bitmap GetImage079() { return GetBitmap(-374419274); }
    
    internal static System.Drawing.Bitmap GetImage080() { return GetBitmap(-374419298); }
    
    internal static System.Drawing.Bitmap GetImage081() { return GetBitmap(-374419227); }
    
    internal static System.Drawing.Bitmap GetImage082() { return GetBitmap(-374419211); }
    
    internal static System.Drawing.Bitmap GetImage083() { return GetBitmap(-374419259); }
    
    internal static System.Drawing.Bitmap GetImage084() { return GetBitmap(-374419238); }
    
    internal static System.Drawing.Bitmap GetImage085() { return GetBitmap(-374419416); }
    
    internal static System.Drawing.Bitmap GetImage086() { return GetBitmap(-374419399); }
    
    internal static System.Drawing.Bitmap GetImage087() { return GetBitmap(-374419446); }
    
    internal static System.Drawing.Bitmap GetImage088() { return GetBitmap(-374419431); }
    
    internal static System.Drawing.Bitmap GetImage089() { return GetBitmap(-374419355); }
    
    internal static System.Drawing.Bitmap GetImage090() { return GetBitmap(-374419340); }
    
    internal static System.Drawing.Bitmap GetImage091() { return GetBitmap(-374419383); }
    
    internal static System.Drawing.Bitmap GetImage092() { return GetBitmap(-374419372); }
    
    internal static System.Drawing.Bitmap GetImage093() { return GetBitmap(-374419523); }
    
    internal static System.Drawing.Bitmap GetImage094() { return GetBitmap(-374419575); }
    
    internal static System.Drawing.Bitmap GetImage095() { return GetBitmap(-374419558); }
    
    internal static System.Drawing.Bitmap GetImage096() { return GetBitmap(-374419478); }
    
    internal static System.Drawing.Bitmap GetImage097() { return GetBitmap(-374419464); }
    
    internal static System.Drawing.Bitmap GetImage098() { return GetBitmap(-374550727); }
    
    internal static System.Drawing.Bitmap GetImage099() { return GetBitmap(-374419516); }
    
    internal static System.Drawing.Bitmap GetImage100() { return GetBitmap(-374419496); }
    
    internal static System.Drawing.Bitmap GetImage101() { return GetBitmap(-374419672); }
    
    internal static System.Drawing.Bitmap GetImage102() { return GetBitmap(-374419659); }
    
    internal static System.Drawing.Bitmap GetImage103() { return GetBitmap(-374419705); }
    
    internal static System.Drawing.Bitmap GetImage104() { return GetBitmap(-374419689); }
    
    internal static System.Drawing.Bitmap GetImage105() { return GetBitmap(-374419615); }
    
    internal static System.Drawing.Bitmap GetImage106() { return GetBitmap(-374419637); }
    
    internal static System.Drawing.Bitmap GetImage107() { return GetBitmap(-374419628); }
    
    internal static System.Drawing.Bitmap GetImage108() { return GetBitmap(-374419803); }
    
    internal static System.Drawing.Bitmap GetImage109() { return GetBitmap(-374419787); }
    
    internal static System.Drawing.Bitmap GetImage110() { return GetBitmap(-374419831); }
    
    internal static System.Drawing.Bitmap GetImage111() { return GetBitmap(-374419813); }
    
    internal static System.Drawing.Bitmap GetImage112() { return GetBitmap(-374419737); }
    
    internal static System.Drawing.Bitmap GetImage113() { return GetBitmap(-374419726); }
    
    internal static System.Drawing.Bitmap GetImage114() { return GetBitmap(-374419772); }
    
    internal static System.Drawing.Bitmap GetImage115() { return GetBitmap(-374419922); }
    
    internal static System.Drawing.Bitmap GetImage116() { return GetBitmap(-374419911); }
    
    internal static System.Drawing.Bitmap GetImage117() { return GetBitmap(-374419960); }
    
    internal static System.Drawing.Bitmap GetImage118() { return GetBitmap(-374419945); }
    
    internal static System.Drawing.Bitmap GetImage119() { return GetBitmap(-374419861); }
    
    internal static System.Drawing.Bitmap GetImage120() { return GetBitmap(-374419842); }
    
    internal static System.Drawing.Bitmap GetImage121() { return GetBitmap(-374419856); }
    
    internal static System.Drawing.Bitmap GetImage122() { return GetBitmap(-374419903); }
    
    internal static System.Drawing.Bitmap GetImage123() { return GetBitmap(-374419887); }
    
    internal static System.Drawing.Bitmap GetImage124() { return GetBitmap(-374420061); }
    
    internal static System.Drawing.Bitmap GetImage125() { return GetBitmap(-374420044); }
    
    internal static System.Drawing.Bitmap GetImage126() { return GetBitmap(-374420088); }
    
    internal static System.Drawing.Bitmap GetImage127() { return GetBitmap(-374420076); }
    
    internal static System.Drawing.Bitmap GetImage128() { return GetBitmap(-374419971); }
    
    internal static System.Drawing.Bitmap GetImage129() { return GetBitmap(-374420026); }
    
    internal static System.Drawing.Bitmap GetImage130() { return GetBitmap(-374420012); }
    
    internal static System.Drawing.Bitmap GetImage131() { return GetBitmap(-374420186); }
    
    internal static System.Drawing.Bitmap GetImage132() { return GetBitmap(-374420171); }
    
    internal static System.Drawing.Bitmap GetImage133() { return GetBitmap(-374420223); }
    
    internal static System.Drawing.Bitmap GetImage134() { return GetBitmap(-374420115); }
    
    internal static System.Drawing.Bitmap GetImage135() { return GetBitmap(-374420110); }
    
    internal static System.Drawing.Bitmap GetImage136() { return GetBitmap(-374420137); }
    
    internal static System.Drawing.Bitmap GetImage137() { return GetBitmap(-374420319); }
    
    internal static System.Drawing.Bitmap GetImage138() { return GetBitmap(-374420298); }
    
    internal static System.Drawing.Bitmap GetImage139() { return GetBitmap(-374420339); }
    
    internal static System.Drawing.Bitmap GetImage140() { return GetBitmap(-374420352); }
    
    internal static System.Drawing.Bitmap GetImage141() { return GetBitmap(-374420242); }
    
    internal static System.Drawing.Bitmap GetImage142() { return GetBitmap(-374420228); }
    
    internal static System.Drawing.Bitmap GetImage143() { return GetBitmap(-374420273); }
    
    internal static System.Drawing.Bitmap GetImage144() { return GetBitmap(-374420287); }
    
    internal static System.Drawing.Bitmap GetImage145() { return GetBitmap(-374420271); }
    
    internal static System.Drawing.Bitmap GetImage146() { return GetBitmap(-374420420); }
    
    internal static System.Drawing.Bitmap GetImage147() { return GetBitmap(-374420475); }
    
    internal static System.Drawing.Bitmap GetImage148() { return GetBitmap(-374420460); }
    
    internal static System.Drawing.Bitmap GetImage149() { return GetBitmap(-374420381); }
    
    internal static System.Drawing.Bitmap GetImage150() { return GetBitmap(-374420365); }
    
    internal static System.Drawing.Bitmap GetImage151() { return GetBitmap(-374420414); }
    
    internal static System.Drawing.Bitmap GetImage152() { return GetBitmap(-374420397); }
    
    internal static System.Drawing.Bitmap GetImage153() { return GetBitmap(-374420576); }
    
    internal static System.Drawing.Bitmap GetImage154() { return GetBitmap(-374420596); }
    
    internal static System.Drawing.Bitmap GetImage155() { return GetBitmap(-374420577); }
    
    internal static System.Drawing.Bitmap GetImage156() { return GetBitmap(-374420506); }
    
    internal static System.Drawing.Bitmap GetImage157() { return GetBitmap(-374582789); }
    
    internal static System.Drawing.Bitmap GetImage158() { return GetBitmap(-374420488); }
    
    internal static System.Drawing.Bitmap GetImage159() { return GetBitmap(-374420533); }
    
    internal static System.Drawing.Bitmap GetImage160() { return GetBitmap(-374420517); }
    
    internal static System.Drawing.Bitmap GetImage161() { return GetBitmap(-374420693); }
    
    internal static System.Drawing.Bitmap GetImage162() { return GetBitmap(-374420674); }
    
    internal static System.Drawing.Bitmap GetImage163() { return GetBitmap(-374420721); }
    
    internal static System.Drawing.Bitmap GetImage164() { return GetBitmap(-374420705); }
    
    internal static System.Drawing.Bitmap GetImage165() { return GetBitmap(-374420720); }
}
