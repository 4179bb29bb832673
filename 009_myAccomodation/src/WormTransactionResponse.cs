/*
 * Wraps a native transaction response from WormAPI.dll. The constructor allocates it for a given
 * context, and the finalizer frees it. The accessors read the transaction number, signature
 * counter and log time as raw numbers. Signature and serial number are returned as Base64 text of
 * bytes copied out of native memory.
 */
using System.Runtime.InteropServices;


namespace myAccomodation
{
    public class WormTransactionResponse
    {
        /// <summary>
        /// Native handle; it is freed in the finalizer, so it must not be used after this object is
        /// collected.
        /// </summary>
        public System.IntPtr ptr;

        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr worm_transaction_response_new(System.IntPtr worm_context);
        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void worm_transaction_response_free(System.IntPtr rsp);

        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern ulong worm_transaction_response_transactionNumber(System.IntPtr rsp);
        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern ulong worm_transaction_response_signatureCounter(System.IntPtr rsp);
        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern ulong worm_transaction_response_logTime(System.IntPtr rsp);
        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern ulong worm_transaction_response_signature(System.IntPtr rsp, out System.IntPtr array, out int size);
        [DllImport("WormAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern ulong worm_transaction_response_serialNumber(System.IntPtr rsp, out System.IntPtr array, out int size);


        /// <summary>
        /// The response is tied to worm_context, which is passed straight to the native allocator.
        /// </summary>
        public WormTransactionResponse(System.IntPtr worm_context)
        {
            ptr = worm_transaction_response_new(worm_context);

        }
        ~WormTransactionResponse()
        {
            worm_transaction_response_free(ptr);
        }

        public ulong TransactionNumber()
        {
            return worm_transaction_response_transactionNumber(ptr);
        }

        public ulong TransactionSignatureCounter()
        {
            return worm_transaction_response_signatureCounter(ptr);
        }

        public ulong TransactionLogTime()
        {
            // Returned as the raw native number, with no conversion to a DateTime.
            return worm_transaction_response_logTime(ptr);
        }

        public string Signature()
        {
            System.IntPtr bi;
            int count;

            // The native call returns a pointer and a byte count into memory held by the response.
            // The bytes are copied into a managed array before use.
            worm_transaction_response_signature(ptr, out bi, out count);


            byte[] rxBuffer = new byte[count];
            System.Runtime.InteropServices.Marshal.Copy(bi, rxBuffer, 0, count);
            // Keeps this object reachable until the copy has finished, so the finalizer cannot
            // free the native response, and the memory behind bi, during Marshal.Copy.
            System.GC.KeepAlive(this);

            // Base64 turns every 3 bytes into 4 characters; for example, a 64-byte signature gives
            // 88 characters.
            return System.Convert.ToBase64String(rxBuffer);
        }

        public string SerialNumber()
        {
            System.IntPtr bi;
            int count;

            worm_transaction_response_serialNumber(ptr, out bi, out count);

            byte[] rxBuffer = new byte[count];
            System.Runtime.InteropServices.Marshal.Copy(bi, rxBuffer, 0, count);
            // Same reason as in Signature: the response must outlive the copy from its native
            // buffer.
            System.GC.KeepAlive(this);

            return System.Convert.ToBase64String(rxBuffer);
        }
    }
}
