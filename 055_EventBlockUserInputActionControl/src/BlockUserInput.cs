using System;

namespace EventBlockUserInputActionControl
{
    public class BlockUserInput : ICloneable
    {
        public BlockUserInput()
        {
        }

        /// <summary>
        /// Object 객체를 복사한다.
        /// ICloneable을 상속 받아 구현해야 한다
        /// </summary>
        public object Clone()
        {
            // Shallow copy; enough here because the only state is a bool.
            return this.MemberwiseClone();
        }

        public bool bBlockUserInput { get; set; }
    }
}
