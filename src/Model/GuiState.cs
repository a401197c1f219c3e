/*
 * Enums for parse request kinds, row download states, and whether the process or a user raised a
 * state event.
 */
namespace gui.Model
{
    public enum ParsingRequestType
    {
        GENERAL,
        RELOAD
    }
}

public enum GuiState
{
    DOWNLOADING,
    ERROR,
    PAUSED,
    FINISHED
}

public enum EventSubmitter
{
    PROCESS,
    USER_ACTION
}
