/*
 * Stand-in for the product's native library RTCExtensionUtils_Cpp.dll, which cannot be had here.
 * Built by .ci/run as libRTCExtensionUtils_Cpp.so, the name Mono loads for that DllImport on Linux.
 * CreateBitMap reads the named image file into memory and writes a handle to that memory through
 * bitMap, returning 0; a file it cannot read returns -1 and leaves the handle alone.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

int CreateBitMap(const char *icon_name, intptr_t *bitMap)
{
    FILE *file = fopen(icon_name, "rb");
    if (file == NULL)
        return -1;
    fseek(file, 0, SEEK_END);
    long size = ftell(file);
    rewind(file);
    unsigned char *data = size > 0 ? malloc(size) : NULL;
    if (data == NULL || fread(data, 1, size, file) != (size_t)size) {
        free(data);
        fclose(file);
        return -1;
    }
    fclose(file);
    *bitMap = (intptr_t)data;
    return 0;
}
