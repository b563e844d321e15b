/*
 * Declares the supported languages, with Language_MAX as the count.
 */
namespace Engine.Localization
{
    public enum Language
    {
        English,
        French,
        Language_MAX
    }
}
