// Stand-in for the store plugin's answers to a native dialog.
public enum MNDialogResult
{
    RATED,
    REMIND,
    DECLINED
}
