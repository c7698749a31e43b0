namespace Hand.Fendevio.Lambda
{
    using System;

    /// <summary>フレームワークの例外です</summary>
    public class LambdaException : Exception
    {
        public LambdaException(string message_) : base(message_)
        {
        }

        public LambdaException(string message_, Exception innerException_) : base(message_, innerException_)
        {
        }

        /// <summary>内側の例外まで含めた詳細</summary>
        public string GetExceptionDetailString()
        {
            return ToString();
        }
    }
}
