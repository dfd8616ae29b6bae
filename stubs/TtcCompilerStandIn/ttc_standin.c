/* Stand-in for the native teach-language compiler that the TTC wrapper (part 269, Module1) calls as TtcCompiler.dll.
 * A plain checker, not a compiler: TtcBuild takes a task folder (a project folder "<name>.tt" in the work path, else in
 * the library path) and checks each line of its data files (*.tid: "name : [MAPTO] type [:= value]") and program files
 * (*.tip: the statements of the language) and that IF/WHILE/LOOP blocks are closed; a line it can't accept becomes an
 * error (number, file relative to the work path, line, column, text). It writes no compiled output.
 * The archive functions pack a project folder into one file, encrypted with the password (RC4), and unpack it.
 * Error numbers: 1 statement not understood, 2 name expected, 4 brackets or quotes not balanced, 5 value or expression
 * missing, 6 end of a block without its start, 7 block not closed. */
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define MAX_PATH_LEN 4096
#define MAX_FILE_NAME 260
#define MAX_PARAM 256

typedef struct {
    int errorNr;
    char fileName[MAX_FILE_NAME];
    int line;
    int column;
    char param[MAX_PARAM];
} TTtcError;

/* Archive results (TTCCompiler.ArchiveResult). */
enum { ARV_OK = 0, ARV_ERROR = 1, ARV_PWD_MISSING = 2, ARV_PWD_WRONG = 3, ARV_OUTPUT_FOLDER = 4, ARV_INPUT_FOLDER = 5, ARV_NO_ARV = 6, ARV_NO_INIT = -1 };

static char work_path[MAX_PATH_LEN];
static char lib_path[MAX_PATH_LEN];
static int initialised;
static TTtcError *errors;
static int error_count, error_capacity;

static const char *version = "TTC stand-in 1.0";

/* ---- helpers ---- */

/* The caller hands Windows paths (backslashes): here they are this system's paths. */
static const char *local_path(const char *path, char *buffer, size_t size)
{
    size_t i;
    if (path == NULL)
        return NULL;
    snprintf(buffer, size, "%s", path);
    for (i = 0; buffer[i] != 0; i++)
        if (buffer[i] == '\\')
            buffer[i] = '/';
    return buffer;
}

static int is_dir(const char *path)
{
    struct stat st;
    return path != NULL && stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

static void add_error(int nr, const char *file, int line, int column, const char *param)
{
    if (error_count == error_capacity) {
        int capacity = error_capacity == 0 ? 16 : error_capacity * 2;
        TTtcError *grown = realloc(errors, (size_t)capacity * sizeof(TTtcError));
        if (grown == NULL)
            return;
        errors = grown;
        error_capacity = capacity;
    }
    memset(&errors[error_count], 0, sizeof(TTtcError));
    errors[error_count].errorNr = nr;
    snprintf(errors[error_count].fileName, MAX_FILE_NAME, "%s", file);
    errors[error_count].line = line;
    errors[error_count].column = column;
    snprintf(errors[error_count].param, MAX_PARAM, "%s", param != NULL ? param : "");
    error_count++;
}

static int is_ident_start(char c) { return isalpha((unsigned char)c) || c == '_'; }
static int is_ident_char(char c) { return isalnum((unsigned char)c) || c == '_'; }

/* Skips blanks; returns the new position. */
static const char *skip(const char *p)
{
    while (*p == ' ' || *p == '\t')
        p++;
    return p;
}

/* Copies the identifier at p into word (may be empty) and returns the position after it. */
static const char *word_at(const char *p, char *word, size_t size)
{
    size_t n = 0;
    while (is_ident_char(*p)) {
        if (n + 1 < size)
            word[n++] = *p;
        p++;
    }
    word[n] = 0;
    return p;
}

/* A name, possibly with members and indexes: a.b[1].c; returns the position after it or NULL. */
static const char *reference(const char *p)
{
    if (!is_ident_start(*p))
        return NULL;
    while (is_ident_char(*p) || *p == '.' || *p == '[' || *p == ']' || *p == ',' || *p == ' ' || *p == ':' ) {
        if (*p == ':' && p[1] == '=')
            break;
        if (*p == ' ') {
            const char *q = skip(p);
            if (*q != '.' && *q != '[')
                break;
            p = q;
            continue;
        }
        p++;
    }
    return p;
}

/* Brackets and quotes of the text balance. */
static int balanced(const char *text)
{
    int round = 0, square = 0, quoted = 0;
    for (; *text; text++) {
        if (*text == '"')
            quoted = !quoted;
        else if (quoted)
            continue;
        else if (*text == '(')
            round++;
        else if (*text == ')' && --round < 0)
            return 0;
        else if (*text == '[')
            square++;
        else if (*text == ']' && --square < 0)
            return 0;
    }
    return round == 0 && square == 0 && !quoted;
}

/* The text up to a keyword (" THEN", " DO", " GOTO") is a non-empty expression. */
static int expression_before(const char *text, const char *keyword, const char **after)
{
    const char *at = strstr(text, keyword);
    const char *p;
    if (at == NULL)
        return 0;
    for (p = text; p < at && (*p == ' ' || *p == '\t'); p++)
        ;
    *after = at + strlen(keyword);
    return p < at;
}

/* ---- line checks ---- */

static void strip_comment(char *line)
{
    int quoted = 0;
    char *p;
    for (p = line; *p; p++) {
        if (*p == '"')
            quoted = !quoted;
        else if (!quoted && p[0] == '/' && p[1] == '/') {
            *p = 0;
            break;
        }
    }
    p = line + strlen(line);
    while (p > line && (p[-1] == ' ' || p[-1] == '\t' || p[-1] == '\r' || p[-1] == '\n'))
        *--p = 0;
}

static void check_data_line(const char *file, int number, char *line)
{
    const char *p = skip(line), *q;
    char name[MAX_PARAM], type[MAX_PARAM];
    int column = (int)(p - line) + 1;
    if (*p == 0)
        return;
    if (!balanced(p)) {
        add_error(4, file, number, column, p);
        return;
    }
    q = word_at(p, name, sizeof(name));
    if (name[0] == 0 || !is_ident_start(name[0])) {
        add_error(2, file, number, column, p);
        return;
    }
    q = skip(q);
    if (*q != ':' || q[1] == '=') {
        add_error(1, file, number, column, name);
        return;
    }
    q = skip(q + 1);
    q = word_at(q, type, sizeof(type));
    if (strcmp(type, "MAPTO") == 0)
        q = word_at(skip(q), type, sizeof(type));
    if (type[0] == 0) {
        add_error(5, file, number, (int)(q - line) + 1, name);
        return;
    }
    q = strstr(q, ":=");
    if (q != NULL && *skip(q + 2) == 0)
        add_error(5, file, number, (int)(q - line) + 1, name);
}

typedef struct {
    char keyword[16];
    int line;
} Block;

static void check_program_line(const char *file, int number, char *line, Block *blocks, int *depth)
{
    const char *p = skip(line), *q, *after;
    char first[MAX_PARAM], name[MAX_PARAM];
    int column = (int)(p - line) + 1;
    if (*p == 0)
        return;
    if (!balanced(p)) {
        add_error(4, file, number, column, p);
        return;
    }
    q = word_at(p, first, sizeof(first));
    if (strcmp(first, "IF") == 0 || strcmp(first, "ELSIF") == 0) {
        if (expression_before(q, " THEN", &after) && *skip(after) == 0) {
            if (strcmp(first, "IF") == 0 && *depth < 64) {
                strcpy(blocks[*depth].keyword, "IF");
                blocks[(*depth)++].line = number;
            } else if (strcmp(first, "ELSIF") == 0 && (*depth == 0 || strcmp(blocks[*depth - 1].keyword, "IF") != 0)) {
                add_error(6, file, number, column, first);
            }
        } else if (strcmp(first, "IF") == 0 && expression_before(q, " GOTO", &after)) {
            word_at(skip(after), name, sizeof(name));
            if (name[0] == 0)
                add_error(2, file, number, column, "GOTO");
        } else {
            add_error(5, file, number, column, first);
        }
        return;
    }
    if (strcmp(first, "WHILE") == 0 || strcmp(first, "LOOP") == 0) {
        if (expression_before(q, " DO", &after) && *skip(after) == 0) {
            if (*depth < 64) {
                strcpy(blocks[*depth].keyword, first);
                blocks[(*depth)++].line = number;
            }
        } else {
            add_error(5, file, number, column, first);
        }
        return;
    }
    if (strcmp(first, "ELSE") == 0 || strcmp(first, "END_IF") == 0 || strcmp(first, "END_WHILE") == 0 || strcmp(first, "END_LOOP") == 0) {
        const char *opens = strcmp(first, "END_WHILE") == 0 ? "WHILE" : strcmp(first, "END_LOOP") == 0 ? "LOOP" : "IF";
        if (*skip(q) != 0)
            add_error(1, file, number, (int)(q - line) + 1, first);
        else if (*depth == 0 || strcmp(blocks[*depth - 1].keyword, opens) != 0)
            add_error(6, file, number, column, first);
        else if (first[0] == 'E' && first[1] == 'N')
            (*depth)--;
        return;
    }
    if (strcmp(first, "LABEL") == 0 || strcmp(first, "GOTO") == 0 || strcmp(first, "RUN") == 0 || strcmp(first, "KILL") == 0) {
        word_at(skip(q), name, sizeof(name));
        if (name[0] == 0 || !is_ident_start(name[0]))
            add_error(2, file, number, column, first);
        return;
    }
    if (strcmp(first, "RETURN") == 0) {
        if (*skip(q) != 0)
            add_error(1, file, number, (int)(q - line) + 1, first);
        return;
    }
    if (strcmp(first, "WAIT") == 0 || strcmp(first, "DO") == 0) {
        if (*skip(q) == 0)
            add_error(5, file, number, column, first);
        return;
    }
    if (strcmp(first, "CALL") == 0) {
        p = skip(q);
        q = reference(p);
        if (q == NULL || *skip(q) != '(')
            add_error(2, file, number, column, first);
        return;
    }
    /* An assignment "reference := expression" or a call "reference(arguments)". */
    q = reference(p);
    if (q == NULL) {
        add_error(1, file, number, column, first[0] ? first : p);
        return;
    }
    q = skip(q);
    if (q[0] == ':' && q[1] == '=') {
        if (*skip(q + 2) == 0)
            add_error(5, file, number, (int)(q - line) + 1, first);
        return;
    }
    if (*q == '(')
        return;
    add_error(1, file, number, column, first);
}

static void check_file(const char *path, const char *relative, int program)
{
    FILE *f = fopen(path, "r");
    char line[4096];
    int number = 0;
    Block blocks[64];
    int depth = 0;
    if (f == NULL) {
        add_error(1, relative, 0, 0, "file can't be read");
        return;
    }
    while (fgets(line, sizeof(line), f) != NULL) {
        number++;
        strip_comment(line);
        if (program)
            check_program_line(relative, number, line, blocks, &depth);
        else
            check_data_line(relative, number, line);
    }
    fclose(f);
    while (depth > 0) {
        depth--;
        add_error(7, relative, blocks[depth].line, 1, blocks[depth].keyword);
    }
}

static int ends_with(const char *name, const char *suffix)
{
    size_t n = strlen(name), s = strlen(suffix);
    return n >= s && strcasecmp(name + n - s, suffix) == 0;
}

static int compare_names(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

/* ---- compiler entry points ---- */

const char *TtcGetVersion(void)
{
    return version;
}

unsigned char TtcInit(const char *workPathGiven, const char *libPathGiven)
{
    char workBuffer[MAX_PATH_LEN], libBuffer[MAX_PATH_LEN];
    const char *workPath = local_path(workPathGiven, workBuffer, sizeof(workBuffer));
    const char *libPath = local_path(libPathGiven, libBuffer, sizeof(libBuffer));
    if (workPath == NULL || !is_dir(workPath) || strlen(workPath) >= MAX_PATH_LEN)
        return 0;
    if (libPath != NULL && (strlen(libPath) >= MAX_PATH_LEN || !is_dir(libPath)))
        return 0;
    strcpy(work_path, workPath);
    strcpy(lib_path, libPath != NULL ? libPath : "");
    error_count = 0;
    initialised = 1;
    return 1;
}

unsigned char TtcBuild(const char *taskName)
{
    char folder[MAX_PATH_LEN * 2];
    DIR *dir;
    struct dirent *entry;
    char *names[1024];
    int count = 0, i;
    error_count = 0;
    if (!initialised || taskName == NULL || taskName[0] == 0 || strstr(taskName, "..") != NULL)
        return 0;
    snprintf(folder, sizeof(folder), "%s/%s", work_path, taskName);
    if (!is_dir(folder)) {
        if (lib_path[0] == 0)
            return 0;
        snprintf(folder, sizeof(folder), "%s/%s", lib_path, taskName);
        if (!is_dir(folder))
            return 0;
    }
    dir = opendir(folder);
    if (dir == NULL)
        return 0;
    while ((entry = readdir(dir)) != NULL && count < 1024) {
        if (ends_with(entry->d_name, ".tid") || ends_with(entry->d_name, ".tip"))
            names[count++] = strdup(entry->d_name);
    }
    closedir(dir);
    qsort(names, (size_t)count, sizeof(char *), compare_names);
    for (i = 0; i < count; i++) {
        char path[MAX_PATH_LEN * 3], relative[MAX_FILE_NAME * 2];
        snprintf(path, sizeof(path), "%s/%s", folder, names[i]);
        snprintf(relative, sizeof(relative), "%s/%s", taskName, names[i]);
        check_file(path, relative, ends_with(names[i], ".tip"));
        free(names[i]);
    }
    return 1;
}

unsigned char TtcDestroy(const char *taskName)
{
    (void)taskName;
    error_count = 0;
    return initialised ? 1 : 0;
}

/* With errors == NULL only the count is given; else up to *count records are copied and *count is set to their number. */
unsigned char TtcGetErrors(TTtcError *out, int *count)
{
    int n;
    if (count == NULL)
        return 0;
    if (out == NULL) {
        *count = error_count;
        return 1;
    }
    n = *count < error_count ? *count : error_count;
    if (n > 0)
        memcpy(out, errors, (size_t)n * sizeof(TTtcError));
    *count = n;
    return 1;
}

/* ---- archives ---- */

static const char magic[8] = { 'T', 'T', 'C', 'A', 'R', 'C', '1', 0 };
static const char check_text[16] = "TTC-ARCHIVE-CHK!";

typedef struct {
    unsigned char s[256];
    int i, j;
} Rc4;

static void rc4_init(Rc4 *rc, const char *key)
{
    size_t len = strlen(key), n;
    int i, j = 0;
    for (i = 0; i < 256; i++)
        rc->s[i] = (unsigned char)i;
    for (i = 0; i < 256; i++) {
        unsigned char t;
        j = (j + rc->s[i] + (unsigned char)key[(size_t)i % len]) & 255;
        t = rc->s[i];
        rc->s[i] = rc->s[j];
        rc->s[j] = t;
    }
    rc->i = rc->j = 0;
    for (n = 0; n < 768; n++) { /* the first bytes of the key stream are dropped */
        unsigned char t;
        rc->i = (rc->i + 1) & 255;
        rc->j = (rc->j + rc->s[rc->i]) & 255;
        t = rc->s[rc->i];
        rc->s[rc->i] = rc->s[rc->j];
        rc->s[rc->j] = t;
    }
}

static void rc4_apply(Rc4 *rc, unsigned char *data, size_t len)
{
    size_t n;
    for (n = 0; n < len; n++) {
        unsigned char t;
        rc->i = (rc->i + 1) & 255;
        rc->j = (rc->j + rc->s[rc->i]) & 255;
        t = rc->s[rc->i];
        rc->s[rc->i] = rc->s[rc->j];
        rc->s[rc->j] = t;
        data[n] ^= rc->s[(rc->s[rc->i] + rc->s[rc->j]) & 255];
    }
}

static int write_enc(FILE *f, Rc4 *rc, const void *data, size_t len)
{
    unsigned char buffer[4096];
    const unsigned char *p = data;
    while (len > 0) {
        size_t n = len < sizeof(buffer) ? len : sizeof(buffer);
        memcpy(buffer, p, n);
        rc4_apply(rc, buffer, n);
        if (fwrite(buffer, 1, n, f) != n)
            return 0;
        p += n;
        len -= n;
    }
    return 1;
}

static int read_dec(FILE *f, Rc4 *rc, void *data, size_t len)
{
    if (fread(data, 1, len, f) != len)
        return 0;
    rc4_apply(rc, data, len);
    return 1;
}

static void put32(unsigned char *b, uint32_t v)
{
    b[0] = (unsigned char)(v >> 24); b[1] = (unsigned char)(v >> 16); b[2] = (unsigned char)(v >> 8); b[3] = (unsigned char)v;
}

static uint32_t get32(const unsigned char *b)
{
    return (uint32_t)b[0] << 24 | (uint32_t)b[1] << 16 | (uint32_t)b[2] << 8 | b[3];
}

/* Writes every file below folder (relative names under prefix) as: name length, name, size, content. */
static int pack_folder(FILE *out, Rc4 *rc, const char *folder, const char *prefix)
{
    DIR *dir = opendir(folder);
    struct dirent *entry;
    if (dir == NULL)
        return 0;
    while ((entry = readdir(dir)) != NULL) {
        char path[MAX_PATH_LEN], relative[MAX_PATH_LEN];
        if (strcmp(entry->d_name, ".") == 0 || strcmp(entry->d_name, "..") == 0)
            continue;
        snprintf(path, sizeof(path), "%s/%s", folder, entry->d_name);
        snprintf(relative, sizeof(relative), "%s%s", prefix, entry->d_name);
        if (is_dir(path)) {
            char sub[MAX_PATH_LEN];
            snprintf(sub, sizeof(sub), "%s/", relative);
            if (!pack_folder(out, rc, path, sub)) {
                closedir(dir);
                return 0;
            }
        } else {
            FILE *in = fopen(path, "rb");
            unsigned char header[4], buffer[4096];
            long size;
            size_t n;
            if (in == NULL) {
                closedir(dir);
                return 0;
            }
            fseek(in, 0, SEEK_END);
            size = ftell(in);
            fseek(in, 0, SEEK_SET);
            put32(header, (uint32_t)strlen(relative));
            write_enc(out, rc, header, 4);
            write_enc(out, rc, relative, strlen(relative));
            put32(header, (uint32_t)size);
            write_enc(out, rc, header, 4);
            while ((n = fread(buffer, 1, sizeof(buffer), in)) > 0)
                write_enc(out, rc, buffer, n);
            fclose(in);
        }
    }
    closedir(dir);
    return 1;
}

int TtcArchiveCreate(const char *targetFileGiven, const char *projectDirGiven, const char *password, uint32_t reserved1, uint32_t reserved2, const char *reserved3)
{
    char targetBuffer[MAX_PATH_LEN], projectBuffer[MAX_PATH_LEN];
    const char *targetFile = local_path(targetFileGiven, targetBuffer, sizeof(targetBuffer));
    const char *projectDir = local_path(projectDirGiven, projectBuffer, sizeof(projectBuffer));
    FILE *out;
    Rc4 rc;
    unsigned char check[16], end[4] = { 0, 0, 0, 0 };
    int ok;
    (void)reserved1; (void)reserved2; (void)reserved3;
    if (!initialised)
        return ARV_NO_INIT;
    if (password == NULL || password[0] == 0)
        return ARV_PWD_MISSING;
    if (!is_dir(projectDir))
        return ARV_INPUT_FOLDER;
    out = targetFile != NULL ? fopen(targetFile, "wb") : NULL;
    if (out == NULL)
        return ARV_OUTPUT_FOLDER;
    fwrite(magic, 1, sizeof(magic), out);
    rc4_init(&rc, password);
    memcpy(check, check_text, sizeof(check));
    write_enc(out, &rc, check, sizeof(check));
    ok = pack_folder(out, &rc, projectDir, "");
    write_enc(out, &rc, end, 4);
    if (fclose(out) != 0 || !ok) {
        remove(targetFile);
        return ARV_ERROR;
    }
    return ARV_OK;
}

/* Makes the folders of a path (mkdir -p). */
static int make_dirs(const char *path)
{
    char copy[MAX_PATH_LEN];
    char *p;
    if (strlen(path) >= sizeof(copy))
        return 0;
    strcpy(copy, path);
    for (p = copy + 1; *p; p++) {
        if (*p == '/') {
            *p = 0;
            if (mkdir(copy, 0755) != 0 && errno != EEXIST)
                return 0;
            *p = '/';
        }
    }
    return mkdir(copy, 0755) == 0 || errno == EEXIST;
}

int TtcArchiveExtract(const char *sourceFileGiven, const char *targetDirGiven, const char *password)
{
    char sourceBuffer[MAX_PATH_LEN], targetBuffer[MAX_PATH_LEN];
    const char *sourceFile = local_path(sourceFileGiven, sourceBuffer, sizeof(sourceBuffer));
    const char *targetDir = local_path(targetDirGiven, targetBuffer, sizeof(targetBuffer));
    FILE *in;
    Rc4 rc;
    char head[8];
    unsigned char check[16], header[4];
    int result = ARV_OK;
    if (!initialised)
        return ARV_NO_INIT;
    in = sourceFile != NULL ? fopen(sourceFile, "rb") : NULL;
    if (in == NULL || fread(head, 1, sizeof(head), in) != sizeof(head) || memcmp(head, magic, sizeof(magic)) != 0) {
        if (in != NULL)
            fclose(in);
        return ARV_NO_ARV;
    }
    if (password == NULL || password[0] == 0) {
        fclose(in);
        return ARV_PWD_MISSING;
    }
    rc4_init(&rc, password);
    if (!read_dec(in, &rc, check, sizeof(check)) || memcmp(check, check_text, sizeof(check)) != 0) {
        fclose(in);
        return ARV_PWD_WRONG;
    }
    if (targetDir == NULL || !make_dirs(targetDir)) {
        fclose(in);
        return ARV_OUTPUT_FOLDER;
    }
    for (;;) {
        char relative[MAX_PATH_LEN], path[MAX_PATH_LEN * 2];
        uint32_t name_len, size;
        char *slash;
        FILE *out;
        if (!read_dec(in, &rc, header, 4)) {
            result = ARV_NO_ARV;
            break;
        }
        name_len = get32(header);
        if (name_len == 0)
            break;
        if (name_len >= sizeof(relative) || !read_dec(in, &rc, relative, name_len)) {
            result = ARV_NO_ARV;
            break;
        }
        relative[name_len] = 0;
        if (relative[0] == '/' || strstr(relative, "..") != NULL || !read_dec(in, &rc, header, 4)) {
            result = ARV_NO_ARV;
            break;
        }
        size = get32(header);
        snprintf(path, sizeof(path), "%s/%s", targetDir, relative);
        slash = strrchr(path, '/');
        *slash = 0;
        if (!make_dirs(path)) {
            result = ARV_OUTPUT_FOLDER;
            break;
        }
        *slash = '/';
        out = fopen(path, "wb");
        if (out == NULL) {
            result = ARV_OUTPUT_FOLDER;
            break;
        }
        while (size > 0) {
            unsigned char buffer[4096];
            size_t n = size < sizeof(buffer) ? size : sizeof(buffer);
            if (!read_dec(in, &rc, buffer, n)) {
                result = ARV_NO_ARV;
                break;
            }
            fwrite(buffer, 1, n, out);
            size -= (uint32_t)n;
        }
        fclose(out);
        if (result != ARV_OK)
            break;
    }
    fclose(in);
    return result;
}
