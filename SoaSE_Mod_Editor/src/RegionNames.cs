namespace SoaSE_Mod_Editor
{
    /// <summary>
    /// This static class contains the region names used in bootstrapping this UI
    /// </summary>
    public static class RegionNames
    {
        public const string EditorRegion = "EditorRegion";

        public const string ProjectViewRegion = "ProjectViewRegion";

        public const string MenuRegion = "MenuRegion";

        public const string ItemTemplateRegion = "ItemTemplateRegion";
    }
}
