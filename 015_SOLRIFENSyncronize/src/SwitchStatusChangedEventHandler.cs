/*
 * Declares an assembly-internal callback that passes the sender and a SwitchStatus value directly,
 * without EventArgs.
 */
namespace SOLRIFEN.Syncronize
{
    delegate void SwitchStatusChangedEventHandler(object sender, SwitchStatus e);
}
