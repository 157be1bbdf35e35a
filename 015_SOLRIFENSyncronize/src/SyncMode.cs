/*
 * Lists the two sync modes; Online is value zero, so an unset SyncMode defaults to Online.
 */
namespace SOLRIFEN.Syncronize
{
    public enum SyncMode
    {
        Online,
        Offline
    }
}
