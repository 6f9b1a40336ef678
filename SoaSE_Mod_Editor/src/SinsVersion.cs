namespace SoaSE_Mod_Editor
{
    public enum SinsVersion
    {
        /// <summary>
        /// None is the default value of the enum, for exports that are tied to no game version.
        /// </summary>
        None,

        /// <summary>
        /// Vanilla Soase:
        /// </summary>
        Vanilla,
        
        /// <summary>
        /// SoaSE with only the Entrenchment expansion
        /// </summary>
        Entrenchment,

        /// <summary>
        /// SoaSE with the Entrenchment and Diplomacy expansions
        /// </summary>
        Diplomacy,

        /// <summary>
        /// SoaSE with the Entrenchment, Diplomacy and Rebellion expansions
        /// </summary>
        Rebellion,
    }
}
