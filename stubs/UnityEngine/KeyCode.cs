// Stand-in for the Unity engine's KeyCode: the key names this library binds, nothing more.
// The members carry no explicit numbers; only the names are meaningful.
namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        F1, F3, F4, F5, F6, F7, F10, F11, F12,
        Backslash, Backspace, CapsLock, Comma, Delete, End, Equals, Escape, Minus, Plus, Period,
        Semicolon, Slash, Space, Tab, Numlock, KeypadPlus,
        LeftBracket, RightBracket,
        LeftArrow, RightArrow, UpArrow, DownArrow,
        LeftAlt, RightAlt, LeftControl, RightControl, LeftShift, RightShift,
        Mouse0, Mouse1, Mouse2
    }
}
