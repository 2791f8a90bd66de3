/*
 * Stand-in for DNA.dll, the licensing client that DNAProtectionLib loads.
 * The real client talks to a licence server that can't be had here, so this
 * one always refuses: no licence is valid and no activation code is accepted.
 * The test project builds it with gcc into its output folder as DNA.dll.
 */
#include <stdio.h>

#define DNA_NO_ERROR 0
#define DNA_NO_LICENCE 4
#define DNA_INVALID_CODE 6

int DNA_Validate(char *product_key)
{
    return DNA_NO_LICENCE;
}

int DNA_Query(char *product_key, char *activation_code)
{
    return DNA_INVALID_CODE;
}

int DNA_Activate(char *product_key, char *activation_code, char *password, char *email)
{
    return DNA_INVALID_CODE;
}

int DNA_Reactivate(char *product_key, char *activation_code, char *password, char *new_password)
{
    return DNA_INVALID_CODE;
}

int DNA_SendPassword(char *product_key, char *activation_code)
{
    return DNA_INVALID_CODE;
}

int DNA_Error(int error_no, char *msg, int msg_size)
{
    const char *text;

    switch (error_no)
    {
    case DNA_NO_ERROR:
        text = "No error.";
        break;
    case DNA_NO_LICENCE:
        text = "No valid licence file.";
        break;
    case DNA_INVALID_CODE:
        text = "Invalid activation code.";
        break;
    default:
        return -1;
    }

    snprintf(msg, msg_size, "%s", text);
    return 0;
}
