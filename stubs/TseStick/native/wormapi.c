/* Stand-in for the native WormAPI library of the TSE stick (not the real product): only the
 * transaction response object the application reads through WormTransactionResponse.cs.
 * The stand-in stick (Stick.cs) signs in managed code and hands its result to the response
 * with worm_transaction_response_set. Built by TseStick.csproj into libWormAPI.so. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
    uint64_t transactionNumber;
    uint64_t signatureCounter;
    uint64_t logTime;
    unsigned char *signature;
    int signatureLength;
    unsigned char *serialNumber;
    int serialNumberLength;
} WormTransactionResponse;

WormTransactionResponse *worm_transaction_response_new(void *context)
{
    (void)context;
    return (WormTransactionResponse *)calloc(1, sizeof(WormTransactionResponse));
}

void worm_transaction_response_free(WormTransactionResponse *rsp)
{
    if (rsp == NULL)
        return;
    free(rsp->signature);
    free(rsp->serialNumber);
    free(rsp);
}

uint64_t worm_transaction_response_transactionNumber(const WormTransactionResponse *rsp)
{
    return rsp->transactionNumber;
}

uint64_t worm_transaction_response_signatureCounter(const WormTransactionResponse *rsp)
{
    return rsp->signatureCounter;
}

uint64_t worm_transaction_response_logTime(const WormTransactionResponse *rsp)
{
    return rsp->logTime;
}

uint64_t worm_transaction_response_signature(const WormTransactionResponse *rsp, const unsigned char **array, int *size)
{
    *array = rsp->signature;
    *size = rsp->signatureLength;
    return 0;
}

uint64_t worm_transaction_response_serialNumber(const WormTransactionResponse *rsp, const unsigned char **array, int *size)
{
    *array = rsp->serialNumber;
    *size = rsp->serialNumberLength;
    return 0;
}

static unsigned char *kopie(const unsigned char *data, int len)
{
    unsigned char *p = (unsigned char *)malloc(len > 0 ? (size_t)len : 1);
    if (p != NULL && len > 0)
        memcpy(p, data, (size_t)len);
    return p;
}

/* Stand-in only: fills a response with what the stick has signed. */
void worm_transaction_response_set(WormTransactionResponse *rsp, uint64_t transactionNumber,
    uint64_t signatureCounter, uint64_t logTime, const unsigned char *signature, int signatureLength,
    const unsigned char *serialNumber, int serialNumberLength)
{
    free(rsp->signature);
    free(rsp->serialNumber);
    rsp->transactionNumber = transactionNumber;
    rsp->signatureCounter = signatureCounter;
    rsp->logTime = logTime;
    rsp->signature = kopie(signature, signatureLength);
    rsp->signatureLength = signatureLength;
    rsp->serialNumber = kopie(serialNumber, serialNumberLength);
    rsp->serialNumberLength = serialNumberLength;
}
