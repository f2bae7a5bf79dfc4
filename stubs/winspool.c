/* Stand-in for winspool.drv: the spooler calls that RawPrinterHelper makes, done through CUPS.
   The printer name is a CUPS queue, and the bytes written go to it as one raw job. */
#include <cups/cups.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char *pDocName, *pOutputFile, *pDatatype; } DOC_INFO_1A;
typedef struct { char *name; int job; } Printer;

int OpenPrinterA(const char *name, Printer **printer, void *defaults)
{
    cups_dest_t *dest = cupsGetNamedDest(CUPS_HTTP_DEFAULT, name, NULL);
    if (!dest)
        return 0;
    cupsFreeDests(1, dest);
    *printer = calloc(1, sizeof(Printer));
    (*printer)->name = strdup(name);
    return 1;
}

int StartDocPrinterA(Printer *printer, int level, DOC_INFO_1A *info)
{
    printer->job = cupsCreateJob(CUPS_HTTP_DEFAULT, printer->name, info->pDocName, 0, NULL);
    if (printer->job && cupsStartDocument(CUPS_HTTP_DEFAULT, printer->name, printer->job, info->pDocName,
                                          CUPS_FORMAT_RAW, 1) == HTTP_STATUS_CONTINUE)
        return printer->job;
    printer->job = 0;
    return 0;
}

int StartPagePrinter(Printer *printer) { return printer->job != 0; }

int EndPagePrinter(Printer *printer) { return printer->job != 0; }

int WritePrinter(Printer *printer, const char *bytes, int count, int *written)
{
    *written = 0;
    if (!printer->job || cupsWriteRequestData(CUPS_HTTP_DEFAULT, bytes, count) != HTTP_STATUS_CONTINUE)
        return 0;
    *written = count;
    return 1;
}

int EndDocPrinter(Printer *printer)
{
    int ended = printer->job && cupsFinishDocument(CUPS_HTTP_DEFAULT, printer->name) == IPP_STATUS_OK;
    printer->job = 0;
    return ended;
}

int ClosePrinter(Printer *printer)
{
    free(printer->name);
    free(printer);
    return 1;
}
