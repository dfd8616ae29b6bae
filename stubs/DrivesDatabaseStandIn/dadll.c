/* Stand-in for DADLL16.DLL, the native access library of the old drives database (part 257, DataAccessManager), mapped
   under Mono by Zallevia.TORNETOR.PlugInBase.Drives.DataAccess.dll.config. The database is a directory of tables, one
   text file per table (<table>.csv, name in lower case): a header line with the field names, then one line per row,
   fields separated by ';'. GetData evaluates the one condition the library is given (TABLE.FIELD=number or
   TABLE.FIELD="text") and returns the requested fields of the matching rows as numbers. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_INSTANCES 16
#define MAX_FIELDS 128
#define LINE_LENGTH 8192

static char *directories[MAX_INSTANCES];

int OpenDb(const char *databaseDirectory)
{
    int i;
    FILE *probe;
    char path[4096];
    if (databaseDirectory == NULL || databaseDirectory[0] == '\0')
        return -1;
    /* The directory must exist: a file in it can be opened or it can be listed through ".". */
    snprintf(path, sizeof path, "%s/.", databaseDirectory);
    probe = fopen(path, "r");
    if (probe == NULL)
        return -1;
    fclose(probe);
    for (i = 0; i < MAX_INSTANCES; i++)
    {
        if (directories[i] == NULL)
        {
            directories[i] = strdup(databaseDirectory);
            return i;
        }
    }
    return -2;
}

int CloseDb(int instance)
{
    if (instance < 0 || instance >= MAX_INSTANCES || directories[instance] == NULL)
        return -1;
    free(directories[instance]);
    directories[instance] = NULL;
    return 0;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* "table.FIELD" -> "FIELD" */
static const char *field_name(const char *qualified)
{
    const char *dot = strrchr(qualified, '.');
    return dot ? dot + 1 : qualified;
}

static int split(char *line, char **parts, int max)
{
    int n = 0;
    char *p = line;
    while (n < max)
    {
        char *sep = strchr(p, ';');
        parts[n++] = trim(p);
        if (sep == NULL)
            break;
        *sep = '\0';
        p = sep + 1;
    }
    return n;
}

static int column(char **header, int count, const char *name)
{
    int i;
    for (i = 0; i < count; i++)
        if (strcasecmp(header[i], name) == 0)
            return i;
    return -1;
}

int GetData(const char *topology, const char *datafile, const char *datastring, double *result, int resultLength,
            int onlyFirst, int instance)
{
    char path[4096], table[256], header_line[LINE_LENGTH], line[LINE_LENGTH], condition[1024], wanted[1024], fields_copy[4096];
    char *header[MAX_FIELDS], *cells[MAX_FIELDS], *requested[MAX_FIELDS], *eq, *value;
    int header_count, requested_count = 0, columns[MAX_FIELDS], condition_column, quoted, rows = 0, written = 0, i;
    FILE *file;

    if (instance < 0 || instance >= MAX_INSTANCES || directories[instance] == NULL)
        return -1;
    for (i = 0; datafile[i] && i < (int)sizeof table - 1; i++)
        table[i] = (char)tolower((unsigned char)datafile[i]);
    table[i] = '\0';
    snprintf(path, sizeof path, "%s/%s.csv", directories[instance], table);
    file = fopen(path, "r");
    if (file == NULL)
        return -2;
    if (fgets(header_line, sizeof header_line, file) == NULL)
    {
        fclose(file);
        return -2;
    }
    header_line[strcspn(header_line, "\r\n")] = '\0';
    header_count = split(header_line, header, MAX_FIELDS);

    /* The condition: FIELD=value, the field optionally with its table. */
    snprintf(condition, sizeof condition, "%s", topology);
    eq = strchr(condition, '=');
    if (eq == NULL)
    {
        fclose(file);
        return -3;
    }
    *eq = '\0';
    condition_column = column(header, header_count, field_name(trim(condition)));
    value = trim(eq + 1);
    quoted = value[0] == '"';
    if (quoted)
    {
        /* Text in quotes; "" stands for one quote. */
        char *src = value + 1, *dst = wanted;
        while (*src && dst < wanted + sizeof wanted - 1)
        {
            if (src[0] == '"' && src[1] == '"') { *dst++ = '"'; src += 2; }
            else if (src[0] == '"') break;
            else *dst++ = *src++;
        }
        *dst = '\0';
    }
    else
        snprintf(wanted, sizeof wanted, "%s", value);
    if (condition_column < 0)
    {
        fclose(file);
        return -3;
    }

    snprintf(fields_copy, sizeof fields_copy, "%s", datastring);
    {
        char *p = fields_copy;
        while (requested_count < MAX_FIELDS)
        {
            char *sep = strchr(p, ',');
            if (sep) *sep = '\0';
            requested[requested_count] = trim(p);
            columns[requested_count] = column(header, header_count, field_name(requested[requested_count]));
            if (columns[requested_count] < 0)
            {
                fclose(file);
                return -4;
            }
            requested_count++;
            if (!sep) break;
            p = sep + 1;
        }
    }

    while (fgets(line, sizeof line, file) != NULL)
    {
        int count, match;
        line[strcspn(line, "\r\n")] = '\0';
        if (trim(line)[0] == '\0')
            continue;
        count = split(line, cells, MAX_FIELDS);
        if (condition_column >= count)
            continue;
        if (quoted)
            match = strcmp(cells[condition_column], wanted) == 0;
        else
        {
            char *end1, *end2;
            double a = strtod(cells[condition_column], &end1), b = strtod(wanted, &end2);
            match = *end1 == '\0' && *end2 == '\0' && a == b;
        }
        if (!match)
            continue;
        rows++;
        for (i = 0; i < requested_count; i++)
        {
            if (written < resultLength)
                result[written] = columns[i] < count ? strtod(cells[columns[i]], NULL) : 0.0;
            written++;
        }
        if (onlyFirst)
            break;
    }
    fclose(file);
    return rows;
}
