/*
 * Actions a button press can request, with None meaning no action.
 */
namespace Hirigana_Beat
{
    public enum ButtonResult
    {
        None,
        StartLevel,
        GoBack,
        PlayTetrisLevel
    }
}
