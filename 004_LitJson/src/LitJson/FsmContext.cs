/*
 * Holds a state machine's next state, return flag, lexer and saved state.
 */
namespace LitJson
{
    internal class FsmContext
    {
        public bool    Return;
        public int     NextState;
        public Lexer   L;
        public int     StateStack;
    }
}
