namespace net.beltero.selenium.TransactionCommand
{
    public class TranCommand
    {
        /// <summary>
        /// Branch decisions of TranCommandManager.nBranchMoveItemIndex. A value 1..N is instead the order of the item
        /// to go to, so these lie outside that range.
        /// </summary>
        public static class TranBranchAction
        {
            public const int Next = 0;
            public const int NextOperation = -1;
            public const int BranchEnd = -2;
            public const int BranchOnEnd = -3;
            public const int Retry = -4;
            public const int StepJump = -5;
            public const int FunctionErrorStop = -6;
        }

        /// <summary>The action chosen by CalcBranchVerifyAction and its target.</summary>
        public class BranchAction
        {
            public string actionType;
            public int actionValue;
            public string moveStepInfo;
        }
    }
}
