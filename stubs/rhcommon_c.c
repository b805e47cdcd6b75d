/* Stands in for Rhino's native library rhcommon_c: its print/export dialog asks for the pages on the console. */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>

/* A page as RhinoCommon's ViewCaptureSettings keeps it, in pixels. */
typedef struct { int width, height; } Page;
typedef struct { int count; Page pages[]; } PageArray;

PageArray* RhinoPrintExportDialog_Show2(const uint16_t* title, unsigned char exportSelected, const Page* lastPage)
{
    char line[1024];
    int used;
    PageArray* array;

    /* The title arrives as UTF-16; Localization gives it in English. */
    for (; *title; title++)
        putchar(*title);
    if (exportSelected)
        fputs(" (selected objects)", stdout);
    if (lastPage)
        printf(" [%d %d]", lastPage->width, lastPage->height);
    fputs(": ", stdout);
    fflush(stdout);

    if (!fgets(line, sizeof line, stdin))
        return NULL;
    /* Each pair of whole numbers takes four characters at least. */
    array = malloc(sizeof *array + sizeof line / 4 * sizeof(Page));
    array->count = 0;
    for (char* next = line; sscanf(next, "%d %d%n", &array->pages[array->count].width, &array->pages[array->count].height, &used) == 2; next += used)
        array->count++;
    if (!array->count)
    {
        free(array);
        return NULL;
    }
    return array;
}

int CRhinoPrintInfoArray_Count(const PageArray* array)
{
    return array->count;
}

const Page* CRhinoPrintInfoArray_Item(const PageArray* array, int index)
{
    return &array->pages[index];
}

void CRhinoPrintInfoArray_Delete(PageArray* array)
{
    free(array);
}
