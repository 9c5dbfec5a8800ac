/*
 * Stand-in for the native ODBC connector library that the service calls through
 * NativeOdbcConnectorHelper (P/Invoke, src/ExternalExecutionService/Connectors/GenericOdbc).
 * That library cannot be had; this file exports the same functions and does the real work
 * through unixODBC: connect, execute, fetch into the caller's row buffers, SQLGetInfo and the
 * catalog functions.
 *
 * Conventions (Linux x64): a connection handle is a pointer to conn_t; strings come in as UTF-16
 * (SQLWCHAR, NULL for a C# null); everything handed back is malloc'd and freed by the caller
 * (Marshal.FreeCoTaskMem is free()). A failing call stores its diagnostics in the handle, where
 * OdbcGetErrorInfo reads them, and returns false.
 *
 * Build: cc -shared -fPIC -O2 -Wall -o libNativeOdbcConnector.so stubs/native_odbc_connector.c -lodbc
 */
#include <stdbool.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <wchar.h>
#include <sql.h>
#include <sqlext.h>
#include <sqlucode.h>

typedef SQLWCHAR W;

enum { LAYOUT_NONE, LAYOUT_FIXED, LAYOUT_BCP };

typedef struct {
    int read_type;              /* SQL_C_* type passed to SQLGetData */
    int index;                  /* 1-based result column */
    int ind_off, ind_len;       /* indicator offset in the row (fixed format) and size in bytes */
    int val_off, val_len;       /* value offset in the row (fixed format) and maximum size */
    bool variable;
} column_t;

typedef struct {
    SQLHENV env;
    SQLHDBC dbc;
    SQLHSTMT stmt;              /* current statement, NULL when none */
    bool connected;
    W state[6];                 /* diagnostics of the last failed call */
    SQLINTEGER native;
    W *msg;
    int layout, row_length, declared, ncols;  /* binding layout */
    bool bound;
    column_t *cols;
    int *order;                 /* columns sorted by result column index (SQLGetData order) */
    unsigned char *tmp;         /* SQLGetData scratch buffer */
    size_t tmp_size;
    bool eof;                   /* cursor state of the current result set */
    unsigned char *pending;     /* bcp row fetched but not yet delivered */
    size_t pending_len, pending_cap;
    bool has_pending;
    int64_t rows_done;          /* rows delivered by OdbcReadBcpBuffer on this result set */
    SQLULEN rows_fetched;       /* SQL_ATTR_ROWS_FETCHED_PTR target of OdbcBindColumns */
} conn_t;

/* ---- UTF-16 helpers ---- */

static const W empty_w[1] = { 0 };

static size_t w_len(const W *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    return n;
}

static W *w_dup_n(const W *s, size_t n)
{
    W *d = malloc((n + 1) * sizeof(W));
    if (d) {
        if (n) memcpy(d, s, n * sizeof(W));
        d[n] = 0;
    }
    return d;
}

static W *w_dup(const W *s) { return w_dup_n(s ? s : empty_w, w_len(s)); }

static bool w_ieq(const W *a, const W *b)
{
    for (;; a++, b++) {
        W x = *a >= 'A' && *a <= 'Z' ? *a + 32 : *a, y = *b >= 'A' && *b <= 'Z' ? *b + 32 : *b;
        if (x != y) return false;
        if (!x) return true;
    }
}

typedef struct { W *p; size_t n, cap; } wbuf_t;   /* growable UTF-16 string */

static bool wb_add(wbuf_t *b, const W *s, size_t n)
{
    if (b->n + n + 1 > b->cap) {
        size_t cap = (b->n + n + 1) * 2;
        W *p = realloc(b->p, cap * sizeof(W));
        if (!p) return false;
        b->p = p;
        b->cap = cap;
    }
    if (n) memcpy(b->p + b->n, s, n * sizeof(W));
    b->n += n;
    b->p[b->n] = 0;
    return true;
}

static bool wb_ascii(wbuf_t *b, const char *s)
{
    bool ok = true;
    for (W ch; *s && ok; s++) ok = wb_add(b, (ch = (unsigned char)*s, &ch), 1);
    return ok;
}

/* ---- diagnostics ---- */

static bool fail(conn_t *c, const char *state, const char *msg)
{
    wbuf_t m = { 0 };
    for (int i = 0; i < 6; i++) c->state[i] = (unsigned char)state[i];
    c->native = 0;
    wb_ascii(&m, msg);
    free(c->msg);
    c->msg = m.p;
    return false;
}

/* Stores the diagnostic records of handle h (state and native code of the first, all messages
 * joined by "; ") and returns false. */
static bool odbc_fail(conn_t *c, SQLSMALLINT htype, SQLHANDLE h, const char *what)
{
    wbuf_t all = { 0 };
    W state[6], small[512], *text;
    SQLINTEGER native;
    SQLSMALLINT len, rec;

    for (rec = 1; h; rec++) {
        text = small;
        SQLRETURN rc = SQLGetDiagRecW(htype, h, rec, state, &native, text, 512, &len);
        if (rc == SQL_SUCCESS_WITH_INFO && len >= 512 && (text = malloc((len + 1) * sizeof(W))))
            rc = SQLGetDiagRecW(htype, h, rec, state, &native, text, len + 1, &len);
        if (SQL_SUCCEEDED(rc)) {
            if (rec == 1) {
                memcpy(c->state, state, sizeof c->state);
                c->native = native;
            } else {
                wb_ascii(&all, "; ");
            }
            wb_add(&all, text, w_len(text));
        }
        if (text != small) free(text);
        if (!SQL_SUCCEEDED(rc)) break;
    }
    if (rec == 1) return fail(c, "HY000", what);   /* no record: name the call that failed */
    free(c->msg);
    c->msg = all.p;
    return false;
}

#define STMT_FAIL(what) odbc_fail(c, SQL_HANDLE_STMT, c->stmt, what)
#define DBC_FAIL(what) odbc_fail(c, SQL_HANDLE_DBC, c->dbc, what)
#define OOM() fail(c, "HY001", "Out of memory")

/* ---- statement and cursor state ---- */

static void reset_cursor(conn_t *c)
{
    c->eof = c->has_pending = false;
    c->pending_len = 0;
    c->rows_done = 0;
}

static void drop_stmt(conn_t *c)
{
    if (c->stmt) SQLFreeHandle(SQL_HANDLE_STMT, c->stmt);
    c->stmt = NULL;
    reset_cursor(c);
}

/* Every statement-producing call starts on a fresh statement handle, so no cursor, bindings or
 * statement attributes of an earlier call are left over. */
static bool fresh_stmt(conn_t *c)
{
    drop_stmt(c);
    if (!c->dbc) return fail(c, "08003", "Connection not open");
    if (SQL_SUCCEEDED(SQLAllocHandle(SQL_HANDLE_STMT, c->dbc, &c->stmt))) return true;
    c->stmt = NULL;
    return DBC_FAIL("SQLAllocHandle(SQL_HANDLE_STMT) failed");
}

static bool need_stmt(conn_t *c)
{
    return c->stmt || fail(c, "HY010", "No statement has been executed on this connection");
}

/* ---- connection ---- */

bool OdbcCreateConnection(const W *connectionString, const W *databaseName, uint64_t createOption,
                          int32_t enableConnectionPooling, uint32_t packetSize, int32_t connectionLoginTimeout,
                          const W *environmentSettings, uint8_t *connectionProperties,
                          int32_t connectionPropertiesLength, const W *appId, uint64_t driverCapabilities,
                          void **connHandle, int16_t *spid)
{
    conn_t *c;
    if (spid) *spid = 0;
    if (!connHandle) return false;
    if (!(*connHandle = c = calloc(1, sizeof *c))) return false;

    if (!SQL_SUCCEEDED(SQLAllocHandle(SQL_HANDLE_ENV, SQL_NULL_HANDLE, &c->env))) {
        c->env = NULL;
        return fail(c, "HY001", "SQLAllocHandle(SQL_HANDLE_ENV) failed");
    }
    if (!SQL_SUCCEEDED(SQLSetEnvAttr(c->env, SQL_ATTR_ODBC_VERSION, (SQLPOINTER)SQL_OV_ODBC3, 0)))
        return odbc_fail(c, SQL_HANDLE_ENV, c->env, "SQLSetEnvAttr(SQL_ATTR_ODBC_VERSION) failed");
    if (!SQL_SUCCEEDED(SQLAllocHandle(SQL_HANDLE_DBC, c->env, &c->dbc))) {
        c->dbc = NULL;
        return odbc_fail(c, SQL_HANDLE_ENV, c->env, "SQLAllocHandle(SQL_HANDLE_DBC) failed");
    }
    /* hints that not every driver takes: a refusal does not fail the connect */
    if (connectionLoginTimeout > 0)
        SQLSetConnectAttrW(c->dbc, SQL_ATTR_LOGIN_TIMEOUT, (SQLPOINTER)(uintptr_t)connectionLoginTimeout, 0);
    if (packetSize > 0)
        SQLSetConnectAttrW(c->dbc, SQL_ATTR_PACKET_SIZE, (SQLPOINTER)(uintptr_t)packetSize, 0);
    if (!connectionString || !connectionString[0]) return fail(c, "HY009", "Null or empty connection string");

    if (!SQL_SUCCEEDED(SQLDriverConnectW(c->dbc, NULL, (W *)connectionString, SQL_NTS, NULL, 0, NULL,
                                         SQL_DRIVER_NOPROMPT)))
        return DBC_FAIL("SQLDriverConnectW failed");
    c->connected = true;
    if (databaseName && databaseName[0] &&
        !SQL_SUCCEEDED(SQLSetConnectAttrW(c->dbc, SQL_ATTR_CURRENT_CATALOG, (SQLPOINTER)databaseName, SQL_NTS)))
        return DBC_FAIL("SQLSetConnectAttrW(SQL_ATTR_CURRENT_CATALOG) failed");
    return true;
}

bool OdbcCloseConnection(void *connHandle)
{
    conn_t *c = connHandle;
    if (!c) return false;
    drop_stmt(c);
    if (c->connected && !SQL_SUCCEEDED(SQLDisconnect(c->dbc))) return DBC_FAIL("SQLDisconnect failed");
    c->connected = false;
    return true;
}

static void free_layout(conn_t *c)
{
    free(c->cols);
    free(c->order);
    c->cols = NULL;
    c->order = NULL;
    c->layout = LAYOUT_NONE;
    c->ncols = c->declared = c->row_length = 0;
    c->bound = c->has_pending = false;
}

bool OdbcDeleteConnectionHandle(void **connHandle)
{
    conn_t *c;
    if (!connHandle) return false;
    if ((c = *connHandle)) {
        drop_stmt(c);
        if (c->connected) SQLDisconnect(c->dbc);
        if (c->dbc) SQLFreeHandle(SQL_HANDLE_DBC, c->dbc);
        if (c->env) SQLFreeHandle(SQL_HANDLE_ENV, c->env);
        free_layout(c);
        free(c->msg);
        free(c->tmp);
        free(c->pending);
        free(c);
    }
    *connHandle = NULL;
    return true;
}

/* The message as wchar_t (UTF-32), return value = its length in bytes; -1 for a zero handle. */
int32_t OdbcGetErrorInfo(void *connHandle, wchar_t **errMsg, W **sqlState, int32_t *nativeSqlError,
                         int32_t *sqlMessageState, int32_t *sqlSeverity)
{
    conn_t *c = connHandle;
    const W *m = c && c->msg ? c->msg : empty_w;
    size_t n = 0;
    wchar_t *out;

    *errMsg = NULL;
    *nativeSqlError = *sqlMessageState = *sqlSeverity = 0;
    *sqlState = w_dup(c ? c->state : NULL);
    if (!c || !(out = malloc((w_len(m) + 1) * sizeof(wchar_t)))) return -1;
    for (size_t i = 0; m[i]; i++) {
        uint32_t cp = m[i];
        if (cp >= 0xD800 && cp < 0xDC00 && m[i + 1] >= 0xDC00 && m[i + 1] < 0xE000)
            cp = 0x10000 + ((cp - 0xD800) << 10) + (m[++i] - 0xDC00);
        out[n++] = (wchar_t)cp;
    }
    out[n] = 0;
    *errMsg = out;
    *nativeSqlError = c->native;
    return (int32_t)(n * sizeof(wchar_t));
}

/* ---- statements ---- */

bool OdbcExecuteQuery(void *connHandle, const W *statement, int32_t statementLength, uint64_t bufferFormat)
{
    conn_t *c = connHandle;
    if (!c) return false;
    if (!statement) return fail(c, "HY009", "Null statement");
    if (!fresh_stmt(c)) return false;
    SQLRETURN rc = SQLExecDirectW(c->stmt, (W *)statement, statementLength >= 0 ? statementLength : SQL_NTS);
    return SQL_SUCCEEDED(rc) || rc == SQL_NO_DATA || STMT_FAIL("SQLExecDirectW failed");
}

bool OdbcNumResultCols(void *connHandle, int16_t *numCols)
{
    conn_t *c = connHandle;
    SQLSMALLINT n = 0;
    *numCols = 0;
    if (!c || !need_stmt(c)) return false;
    if (!SQL_SUCCEEDED(SQLNumResultCols(c->stmt, &n))) return STMT_FAIL("SQLNumResultCols failed");
    *numCols = n;
    return true;
}

bool OdbcGetColumnInfo(void *connHandle, int32_t colIndex, int32_t nameLength, W *name, int64_t *odbcType,
                       bool *nullable, int64_t *scale, int64_t *precision, int64_t *length)
{
    conn_t *c = connHandle;
    W local[256];
    SQLSMALLINT namelen = 0, type = 0, digits = 0, nulls = 0, cap = 256;
    SQLULEN size = 0;
    SQLLEN octets = 0;

    *odbcType = *scale = *precision = *length = 0;
    *nullable = false;
    if (!c || !need_stmt(c)) return false;
    if (name) {     /* a StringBuilder of capacity nameLength holds nameLength chars plus the NUL */
        cap = (SQLSMALLINT)(nameLength < 0 ? 1 : nameLength >= 32767 ? 32767 : nameLength + 1);
        name[0] = 0;
    }
    if (!SQL_SUCCEEDED(SQLDescribeColW(c->stmt, (SQLUSMALLINT)colIndex, name ? name : local, cap, &namelen, &type,
                                       &size, &digits, &nulls)))
        return STMT_FAIL("SQLDescribeColW failed");
    if (!SQL_SUCCEEDED(SQLColAttributeW(c->stmt, (SQLUSMALLINT)colIndex, SQL_DESC_OCTET_LENGTH, NULL, 0, NULL, &octets)))
        octets = (SQLLEN)size;
    *odbcType = type;
    *nullable = nulls == SQL_NULLABLE;
    *scale = digits;
    *precision = (int64_t)size;
    *length = octets;
    return true;
}

bool OdbcMoreResults(void *connHandle, bool *moreResults)
{
    conn_t *c = connHandle;
    *moreResults = false;
    if (!c) return false;
    if (!c->stmt) return true;
    SQLRETURN rc = SQLMoreResults(c->stmt);
    if (!SQL_SUCCEEDED(rc) && rc != SQL_NO_DATA) return STMT_FAIL("SQLMoreResults failed");
    reset_cursor(c);
    *moreResults = SQL_SUCCEEDED(rc);
    return true;
}

bool OdbcDone(void *connHandle)
{
    conn_t *c = connHandle;
    if (!c) return false;
    if (c->stmt && !SQL_SUCCEEDED(SQLFreeStmt(c->stmt, SQL_CLOSE))) return STMT_FAIL("SQLFreeStmt(SQL_CLOSE) failed");
    reset_cursor(c);
    return true;
}

bool OdbcCancel(void *connHandle)
{
    conn_t *c = connHandle;
    if (!c) return false;
    return !c->stmt || SQL_SUCCEEDED(SQLCancel(c->stmt)) || STMT_FAIL("SQLCancel failed");
}

/* ---- binding layout ---- */

bool OdbcStartBinding(void *connHandle, int32_t rowLength, int32_t fixedLengthColumnsLength, int32_t columnCount,
                      int64_t bufferFormat)
{
    conn_t *c = connHandle;
    if (!c) return false;
    free_layout(c);
    if (columnCount < 0 || rowLength < 0) return fail(c, "HY090", "Negative row length or column count");
    c->cols = calloc(columnCount + 1, sizeof(column_t));
    c->order = calloc(columnCount + 1, sizeof(int));
    if (!c->cols || !c->order) {
        free_layout(c);
        return OOM();
    }
    c->declared = columnCount;
    c->row_length = rowLength;
    return true;
}

static bool add_column(conn_t *c, int layout, int readType, int index, int indOff, int indLen, int valOff,
                       int valLen, bool variable)
{
    if (!c->cols) return fail(c, "HY010", "OdbcStartBinding has not been called");
    if (c->ncols >= c->declared) return fail(c, "HY090", "More columns bound than OdbcStartBinding declared");
    if (c->layout != LAYOUT_NONE && c->layout != layout)
        return fail(c, "HY010", "Fixed-field and bcp column bindings mixed in one layout");
    if (index < 1 || indLen < 0 || indLen > 8 || valLen < 0 || indOff < 0 || valOff < 0)
        return fail(c, "HY090", "Invalid column index, offset, indicator or value length");
    c->layout = layout;
    c->cols[c->ncols++] = (column_t){ readType, index, indOff, indLen, valOff, valLen, variable };
    c->bound = false;
    return true;
}

bool OdbcBindFixedLengthColumn(void *connHandle, const W *columnName, int32_t readType, int32_t bcpType,
                               int32_t indicatorOffset, int32_t indicatorLength, int32_t valueOffset,
                               int32_t valueLength, int32_t precision, int32_t digits, int32_t nullable,
                               int32_t columnIndex, int32_t sqlDbType, int32_t requiresBcpConversion,
                               int32_t requiresExternalGenericConversion)
{
    return connHandle && add_column(connHandle, LAYOUT_FIXED, readType, columnIndex, indicatorOffset, indicatorLength,
                                    valueOffset, valueLength, false);
}

bool OdbcBindVariableLengthColumn(void *connHandle, const W *columnName, int32_t readType, int32_t bcpType,
                                  int32_t alignmentAmount, int32_t indicatorOffset, int32_t indicatorLength,
                                  int32_t valueOffset, int32_t valueLength, int32_t nullable, uint8_t *optionalData,
                                  int32_t columnIndex, int32_t sqlDbType, int32_t requiresBcpConversion,
                                  int32_t requiresExternalGenericConversion, int32_t collationPage,
                                  int32_t collationOption)
{
    return connHandle && add_column(connHandle, LAYOUT_FIXED, readType, columnIndex, indicatorOffset, indicatorLength,
                                    valueOffset, valueLength, true);
}

bool OdbcAddColumn(void *connHandle, const W *columnName, int32_t readType, int32_t bcpType, uint8_t precision,
                   uint8_t scale, int32_t isPartitioned, uint8_t colIndicatorLength, int32_t colValueLength,
                   int32_t isVariable, int32_t requiresBcpConversion, int32_t requiresExternalGenericConversion,
                   int32_t collationPage, int32_t collationOption, int32_t sqlDbType)
{
    conn_t *c = connHandle;
    return c && add_column(c, LAYOUT_BCP, readType, c->ncols + 1, 0, colIndicatorLength, 0, colValueLength,
                           isVariable != 0);
}

bool OdbcFinishBinding(void *connHandle)
{
    conn_t *c = connHandle;
    if (!c) return false;
    if (!c->cols) return fail(c, "HY010", "OdbcStartBinding has not been called");
    if (c->ncols != c->declared) return fail(c, "HY090", "Fewer columns bound than OdbcStartBinding declared");
    for (int i = 0; i < c->ncols; i++) {
        column_t *col = &c->cols[i];
        if (c->layout == LAYOUT_FIXED && ((int64_t)col->ind_off + col->ind_len > c->row_length ||
                                          (int64_t)col->val_off + col->val_len > c->row_length))
            return fail(c, "HY090", "Column indicator or value lies outside the row length");
        int j = i;      /* insertion sort by result column index */
        for (; j > 0 && c->cols[c->order[j - 1]].index > col->index; j--) c->order[j] = c->order[j - 1];
        c->order[j] = i;
    }
    c->bound = true;
    c->has_pending = false;
    return true;
}

/* ---- reading rows ---- */

static bool grow(conn_t *c, unsigned char **buf, size_t *cap, size_t need)
{
    if (need <= *cap) return true;
    unsigned char *p = realloc(*buf, need * 2);
    if (!p) return OOM();
    *buf = p;
    *cap = need * 2;
    return true;
}

/* Reads column col of the current row as C type ctype into c->tmp, keeping at most cap data
 * bytes (cap < 0: all of it). *len = bytes kept, or -1 for NULL. Long values come in pieces. */
static bool read_value(conn_t *c, int col, int ctype, int64_t cap, int64_t *len)
{
    size_t nul = ctype == SQL_C_CHAR ? 1 : ctype == SQL_C_WCHAR ? 2 : 0, total = 0;
    if (nul == 2 && cap > 0) cap &= ~(int64_t)1;     /* whole UTF-16 units only */
    for (;;) {
        size_t want = cap >= 0 ? (size_t)(cap - (int64_t)total) : 4096;
        size_t room = (want > 65536 ? 65536 : want) + nul + 8;
        if (room < 64) room = 64;           /* fixed-size C types ignore the length: 64 holds any */
        room &= ~(size_t)1;                 /* keeps wide characters whole */
        if (!grow(c, &c->tmp, &c->tmp_size, total + room)) return false;
        SQLLEN ind = 0;
        SQLRETURN rc = SQLGetData(c->stmt, (SQLUSMALLINT)col, (SQLSMALLINT)ctype, c->tmp + total, (SQLLEN)room, &ind);
        if (rc == SQL_NO_DATA) break;       /* the previous piece was the last */
        if (!SQL_SUCCEEDED(rc)) return STMT_FAIL("SQLGetData failed");
        if (ind == SQL_NULL_DATA) {
            *len = -1;
            return true;
        }
        if (rc == SQL_SUCCESS || (ind != SQL_NO_TOTAL && (size_t)ind <= room - nul)) {
            total += (size_t)ind;
            break;
        }
        total += room - nul;                /* truncated: more to come */
        if (cap >= 0 && (int64_t)total >= cap) break;
    }
    *len = cap >= 0 && (int64_t)total > cap ? cap : (int64_t)total;
    return true;
}

static void put_le(unsigned char *p, int n, int64_t v)
{
    for (int i = 0; i < n; i++) p[i] = (unsigned char)((uint64_t)v >> (8 * i));
}

static bool check_read(conn_t *c, const uint8_t *buffer, int64_t offset, int64_t length)
{
    if (!need_stmt(c)) return false;
    if (!c->bound) return fail(c, "HY010", "No column binding has been finished");
    if (!buffer || offset < 0 || length < offset) return fail(c, "HY090", "Invalid buffer, offset or length");
    return true;
}

/* FixedSizedFields: each row takes row_length bytes from offset on; a row is fetched only when
 * a whole row still fits, so no fetched row is lost. */
bool OdbcReadBuffer(void *connHandle, uint8_t *buffer, int64_t offset, int64_t length, int64_t *bytesRead,
                    int64_t *rowsRead)
{
    conn_t *c = connHandle;
    int64_t rows = 0, rl, len;

    *bytesRead = *rowsRead = 0;
    if (!c || !check_read(c, buffer, offset, length)) return false;
    if (c->layout != LAYOUT_FIXED || c->row_length <= 0)
        return fail(c, "HY010", "No FixedSizedFields binding with a positive row length");
    rl = c->row_length;
    if (!c->eof && length > offset && length - offset < rl) return fail(c, "HY090", "Buffer too small for one row");
    while (!c->eof && offset + (rows + 1) * rl <= length) {
        SQLRETURN rc = SQLFetch(c->stmt);
        if (rc == SQL_NO_DATA) {
            c->eof = true;
            break;
        }
        if (!SQL_SUCCEEDED(rc)) return STMT_FAIL("SQLFetch failed");
        unsigned char *row = buffer + offset + rows * rl;
        memset(row, 0, (size_t)rl);
        for (int k = 0; k < c->ncols; k++) {
            column_t *col = &c->cols[c->order[k]];
            if (!read_value(c, col->index, col->read_type, col->val_len, &len)) return false;
            if (len > 0) memcpy(row + col->val_off, c->tmp, (size_t)len);
            put_le(row + col->ind_off, col->ind_len, len);
        }
        rows++;
    }
    *bytesRead = rows * rl;
    *rowsRead = rows;
    return true;
}

static bool pending_add(conn_t *c, const void *p, size_t n)
{
    if (!grow(c, &c->pending, &c->pending_cap, c->pending_len + n)) return false;
    if (p) memcpy(c->pending + c->pending_len, p, n);
    else memset(c->pending + c->pending_len, 0, n);
    c->pending_len += n;
    return true;
}

/* Fetches the next row into c->pending: per column the indicator (ind_len bytes, data length or
 * -1 for NULL), then the value (fixed columns: val_len bytes, zero padded; variable columns:
 * their actual bytes). Returns 1 for a row, 0 at the end, -1 on error. */
static int fetch_bcp_row(conn_t *c)
{
    SQLRETURN rc = SQLFetch(c->stmt);
    if (rc == SQL_NO_DATA) {
        c->eof = true;
        return 0;
    }
    if (!SQL_SUCCEEDED(rc)) {
        STMT_FAIL("SQLFetch failed");
        return -1;
    }
    c->pending_len = 0;
    for (int k = 0; k < c->ncols; k++) {
        column_t *col = &c->cols[c->order[k]];
        bool fixed = !col->variable && col->val_len > 0;
        unsigned char ind[8];
        int64_t len;
        if (!read_value(c, col->index, col->read_type, col->val_len > 0 ? col->val_len : -1, &len)) return -1;
        put_le(ind, col->ind_len, len);
        if (!pending_add(c, ind, (size_t)col->ind_len) || (len > 0 && !pending_add(c, c->tmp, (size_t)len)) ||
            (fixed && !pending_add(c, NULL, (size_t)(col->val_len - (len > 0 ? len : 0)))))
            return -1;
    }
    c->has_pending = true;
    return 1;
}

/* DegassedVariableLengthFields: rows back to back from offset on. A fetched row that does not
 * fit stays pending for the next call. */
bool OdbcReadBcpBuffer(void *connHandle, uint8_t *buffer, int64_t offset, int64_t length, int64_t *bytesRead,
                       int64_t *rowsRead, int64_t *firstRowIndex, int64_t *lastRowIndex, bool *isDistributed)
{
    conn_t *c = connHandle;
    int64_t pos = offset, rows = 0;

    *bytesRead = *rowsRead = *firstRowIndex = *lastRowIndex = 0;
    *isDistributed = false;
    if (!c || !check_read(c, buffer, offset, length)) return false;
    while (pos < length && (c->has_pending || !c->eof)) {
        int r = c->has_pending ? 1 : fetch_bcp_row(c);
        if (r < 0) return false;
        if (r == 0) break;
        if ((int64_t)c->pending_len > length - pos) {
            if (rows == 0) return fail(c, "HY090", "Buffer too small for the next row");
            break;
        }
        memcpy(buffer + pos, c->pending, c->pending_len);
        pos += (int64_t)c->pending_len;
        c->has_pending = false;
        rows++;
    }
    *bytesRead = pos - offset;
    *rowsRead = rows;
    *firstRowIndex = c->rows_done;
    *lastRowIndex = c->rows_done + rows - 1;
    c->rows_done += rows;
    return true;
}

/* ---- SQLGetInfo ---- */

bool OdbcGetInfoString(void *connHandle, uint16_t infoType, char **result)
{
    conn_t *c = connHandle;
    SQLSMALLINT len = 0, size = 256;
    char *buf;

    *result = NULL;
    if (!c) return false;
    for (;;) {
        if (!(buf = calloc(1, (size_t)size))) return OOM();
        if (!SQL_SUCCEEDED(SQLGetInfo(c->dbc, infoType, buf, size, &len))) {
            free(buf);
            return DBC_FAIL("SQLGetInfo failed");
        }
        if (len < size || size > 16383) break;
        free(buf);
        size = len + 1;
    }
    *result = buf;
    return true;
}

static bool get_info_num(conn_t *c, uint16_t infoType, void *value, SQLSMALLINT size)
{
    memset(value, 0, (size_t)size);
    return c && (SQL_SUCCEEDED(SQLGetInfo(c->dbc, infoType, value, size, NULL)) || DBC_FAIL("SQLGetInfo failed"));
}

bool OdbcGetInfoU16(void *connHandle, uint16_t infoType, uint16_t *result)
{
    return get_info_num(connHandle, infoType, result, sizeof *result);
}

bool OdbcGetInfoU32(void *connHandle, uint16_t infoType, uint32_t *result)
{
    return get_info_num(connHandle, infoType, result, sizeof *result);
}

/* ---- catalog result sets ---- */

static bool get_i64(conn_t *c, int col, int64_t *v, bool *isnull)
{
    SQLLEN ind = 0;
    *v = 0;
    if (!SQL_SUCCEEDED(SQLGetData(c->stmt, (SQLUSMALLINT)col, SQL_C_SBIGINT, v, sizeof *v, &ind)))
        return STMT_FAIL("SQLGetData failed");
    if (isnull) *isnull = ind == SQL_NULL_DATA;
    if (ind == SQL_NULL_DATA) *v = 0;
    return true;
}

enum { K_STR, K_I16, K_I32 };

typedef struct {
    int col, kind;              /* result column, K_* */
    void **out;                 /* where the array goes: W*[], int16_t[] or int32_t[], never NULL */
    char *data;
    size_t cap;
} outcol_t;

static size_t kind_size(int kind) { return kind == K_STR ? sizeof(void *) : kind == K_I16 ? 2 : 4; }

static bool begin_catalog(conn_t *c, outcol_t *oc, int n, int32_t *numRows)
{
    for (int k = 0; k < n; k++) *oc[k].out = NULL;
    *numRows = 0;
    return c && fresh_stmt(c);
}

/* Fetches every row of the current result set into the output columns (ascending column numbers,
 * as SQLGetData wants). SQL NULL gives "" or 0. */
static bool collect(conn_t *c, outcol_t *oc, int n, int32_t *numRows)
{
    int rows = 0, i = 0, k;
    *numRows = 0;
    for (k = 0; k < n; k++)
        if (!(oc[k].data = calloc(oc[k].cap = 16, kind_size(oc[k].kind)))) goto oom;
    for (;; rows++) {
        SQLRETURN rc = SQLFetch(c->stmt);
        if (rc == SQL_NO_DATA) break;
        if (!SQL_SUCCEEDED(rc)) {
            STMT_FAIL("SQLFetch failed");
            goto fail;
        }
        for (i = 0; i < n; i++) {
            int64_t v;
            if ((size_t)rows == oc[i].cap) {
                char *p = realloc(oc[i].data, oc[i].cap * 2 * kind_size(oc[i].kind));
                if (!p) goto oom;
                oc[i].data = p;
                oc[i].cap *= 2;
            }
            if (oc[i].kind == K_STR) {
                W *s = read_value(c, oc[i].col, SQL_C_WCHAR, -1, &v) ? w_dup_n((W *)c->tmp, v > 0 ? v / 2 : 0) : NULL;
                if (!s) goto fail;
                ((W **)oc[i].data)[rows] = s;
            } else {
                if (!get_i64(c, oc[i].col, &v, NULL)) goto fail;
                if (oc[i].kind == K_I16) ((int16_t *)oc[i].data)[rows] = (int16_t)v;
                else ((int32_t *)oc[i].data)[rows] = (int32_t)v;
            }
        }
        i = 0;
    }
    SQLFreeStmt(c->stmt, SQL_CLOSE);
    for (k = 0; k < n; k++) *oc[k].out = oc[k].data;
    *numRows = rows;
    return true;
oom:
    OOM();
fail:
    for (k = 0; k < n; k++) {
        if (oc[k].kind == K_STR && oc[k].data)
            for (int r = 0; r < rows + (k < i); r++) free(((W **)oc[k].data)[r]);
        free(oc[k].data);
        oc[k].data = NULL;
    }
    SQLFreeStmt(c->stmt, SQL_CLOSE);
    return false;
}

bool OdbcGetTables(void *connHandle, const W *catalogName, const W *schemaName, const W *tableName,
                   const W *tableType, const W *searchPatternEscape, void **catalogNames, void **schemaNames,
                   void **tableNames, void **tableTypes, int32_t *numRows)
{
    conn_t *c = connHandle;
    outcol_t oc[4] = { { 1, K_STR, catalogNames }, { 2, K_STR, schemaNames }, { 3, K_STR, tableNames },
                       { 4, K_STR, tableTypes } };
    return begin_catalog(c, oc, 4, numRows) &&
           (SQL_SUCCEEDED(SQLTablesW(c->stmt, (W *)catalogName, SQL_NTS, (W *)schemaName, SQL_NTS, (W *)tableName,
                                     SQL_NTS, (W *)tableType, SQL_NTS)) || STMT_FAIL("SQLTablesW failed")) &&
           collect(c, oc, 4, numRows);
}

bool OdbcGetTableType(void *connHandle, const W *catalogName, const W *schemaName, const W *tableName,
                      const W *columnName, const W *searchPatternEscape, void **fieldNames, void **dataTypes,
                      void **columnSizes, void **bufferLengths, void **decimalDigits, void **nullables,
                      void **ordinalPositions, void **typeNames, int32_t *numRows)
{
    conn_t *c = connHandle;
    outcol_t oc[8] = { { 4, K_STR, fieldNames }, { 5, K_I16, dataTypes }, { 6, K_STR, typeNames },
                       { 7, K_I32, columnSizes }, { 8, K_I32, bufferLengths }, { 9, K_I16, decimalDigits },
                       { 11, K_I16, nullables }, { 17, K_I32, ordinalPositions } };
    return begin_catalog(c, oc, 8, numRows) &&
           (SQL_SUCCEEDED(SQLColumnsW(c->stmt, (W *)catalogName, SQL_NTS, (W *)schemaName, SQL_NTS, (W *)tableName,
                                      SQL_NTS, (W *)columnName, SQL_NTS)) || STMT_FAIL("SQLColumnsW failed")) &&
           collect(c, oc, 8, numRows);
}

/* The request table is the primary-key table: one row per referencing (foreign key) column. */
bool OdbcForeignKeys(void *connHandle, const W *catalogName, const W *schemaName, const W *tableName,
                     void **constraintNames, void **referencingCatalogNames, void **referencingSchemaNames,
                     void **referencingTableNames, void **primaryKeyColumnNames, void **foreignKeyColumnNames,
                     int32_t *numRows)
{
    conn_t *c = connHandle;
    /* PKCOLUMN_NAME, FKTABLE_CAT, FKTABLE_SCHEM, FKTABLE_NAME, FKCOLUMN_NAME, FK_NAME */
    outcol_t oc[6] = { { 4, K_STR, primaryKeyColumnNames }, { 5, K_STR, referencingCatalogNames },
                       { 6, K_STR, referencingSchemaNames }, { 7, K_STR, referencingTableNames },
                       { 8, K_STR, foreignKeyColumnNames }, { 12, K_STR, constraintNames } };
    return begin_catalog(c, oc, 6, numRows) &&
           (SQL_SUCCEEDED(SQLForeignKeysW(c->stmt, (W *)catalogName, SQL_NTS, (W *)schemaName, SQL_NTS,
                                          (W *)tableName, SQL_NTS, NULL, 0, NULL, 0, NULL, 0)) ||
            STMT_FAIL("SQLForeignKeysW failed")) &&
           collect(c, oc, 6, numRows);
}

bool OdbcGetPrimaryKeyColumns(void *connHandle, const W *catalogName, const W *schemaName, const W *tableName,
                              void **columnNames, int32_t *numRows)
{
    conn_t *c = connHandle;
    outcol_t oc[1] = { { 4, K_STR, columnNames } };
    return begin_catalog(c, oc, 1, numRows) &&
           (SQL_SUCCEEDED(SQLPrimaryKeysW(c->stmt, (W *)catalogName, SQL_NTS, (W *)schemaName, SQL_NTS,
                                          (W *)tableName, SQL_NTS)) || STMT_FAIL("SQLPrimaryKeysW failed")) &&
           collect(c, oc, 1, numRows);
}

/* Appends name quoted with q (0: unquoted), doubling embedded quote characters. */
static bool add_ident(wbuf_t *b, const W *name, W q)
{
    bool ok = !q || wb_add(b, &q, 1);
    for (; ok && name && *name; name++) ok = wb_add(b, name, 1) && (!q || *name != q || wb_add(b, &q, 1));
    return ok && (!q || wb_add(b, &q, 1));
}

/* The SQL_TABLE_STAT row of SQLStatistics; where it gives no cardinality, SELECT COUNT(*). */
bool OdbcGetTableStatistics(void *connHandle, const W *catalogName, const W *schemaName, const W *tableName,
                            int64_t *numberOfRows, int64_t *numberOfPages)
{
    conn_t *c = connHandle;
    int64_t type, card = 0, pages = 0;
    bool no_card = true, isnull;
    SQLRETURN rc;

    *numberOfRows = *numberOfPages = 0;
    if (!c || !fresh_stmt(c)) return false;
    if (!SQL_SUCCEEDED(SQLStatisticsW(c->stmt, (W *)catalogName, SQL_NTS, (W *)schemaName, SQL_NTS, (W *)tableName,
                                      SQL_NTS, SQL_INDEX_ALL, SQL_QUICK)))
        return STMT_FAIL("SQLStatisticsW failed");
    while ((rc = SQLFetch(c->stmt)) != SQL_NO_DATA) {
        if (!SQL_SUCCEEDED(rc)) return STMT_FAIL("SQLFetch failed");
        if (!get_i64(c, 7, &type, NULL)) return false;
        if (type == SQL_TABLE_STAT) {
            if (!get_i64(c, 11, &card, &no_card) || !get_i64(c, 12, &pages, NULL)) return false;
            break;
        }
    }
    SQLFreeStmt(c->stmt, SQL_CLOSE);
    if (no_card) {
        W quote[8] = { 0 }, q;
        wbuf_t sql = { 0 };
        if (!SQL_SUCCEEDED(SQLGetInfoW(c->dbc, SQL_IDENTIFIER_QUOTE_CHAR, quote, sizeof quote, NULL))) quote[0] = 0;
        q = quote[0] == ' ' ? 0 : quote[0];
        bool ok = wb_ascii(&sql, "SELECT COUNT(*) FROM ");
        if (ok && catalogName && catalogName[0]) ok = add_ident(&sql, catalogName, q) && wb_ascii(&sql, ".");
        if (ok && schemaName && schemaName[0]) ok = add_ident(&sql, schemaName, q) && wb_ascii(&sql, ".");
        if (!ok || !add_ident(&sql, tableName, q)) {
            free(sql.p);
            return OOM();
        }
        rc = SQLExecDirectW(c->stmt, sql.p, SQL_NTS);
        free(sql.p);
        if (!SQL_SUCCEEDED(rc)) return STMT_FAIL("SELECT COUNT(*) failed");
        rc = SQLFetch(c->stmt);
        if (!SQL_SUCCEEDED(rc)) return STMT_FAIL("SQLFetch failed");
        ok = get_i64(c, 1, &card, &isnull);
        SQLFreeStmt(c->stmt, SQL_CLOSE);
        if (!ok) return false;
    }
    *numberOfRows = card;
    *numberOfPages = pages;
    return true;
}

/* ---- data sources ---- */

W *OdbcGetDriverNameFromDsn(const W *dsn)
{
    SQLHENV env = NULL;
    W name[SQL_MAX_DSN_LENGTH + 1], desc[1024], *result = NULL;
    SQLSMALLINT nl, dl;
    SQLUSMALLINT dir = SQL_FETCH_FIRST;

    if (!dsn || !dsn[0] || !SQL_SUCCEEDED(SQLAllocHandle(SQL_HANDLE_ENV, SQL_NULL_HANDLE, &env))) return NULL;
    SQLSetEnvAttr(env, SQL_ATTR_ODBC_VERSION, (SQLPOINTER)SQL_OV_ODBC3, 0);
    for (; !result && SQL_SUCCEEDED(SQLDataSourcesW(env, dir, name, SQL_MAX_DSN_LENGTH + 1, &nl, desc, 1024, &dl));
         dir = SQL_FETCH_NEXT)
        if (w_ieq(name, dsn)) result = w_dup(desc);    /* the description is the driver name */
    SQLFreeHandle(SQL_HANDLE_ENV, env);
    return result;
}

/* ---- column names and simple row fetching ---- */

/* Names (and SQL types when types != NULL) of the current result set's columns. */
static bool describe_all(conn_t *c, void **names, void **types, int32_t *numCols)
{
    SQLSMALLINT n = 0, nl, dt, dd, nu;
    SQLULEN cs;
    W **nm;
    int16_t *ty;
    int i;

    if (!SQL_SUCCEEDED(SQLNumResultCols(c->stmt, &n))) return STMT_FAIL("SQLNumResultCols failed");
    nm = calloc(n + 1, sizeof *nm);
    ty = calloc(n + 1, sizeof *ty);
    if (!nm || !ty) goto oom;
    for (i = 0; i < n; i++) {
        for (SQLSMALLINT cap = 128;; cap = nl + 1) {
            if (!(nm[i] = malloc((size_t)cap * sizeof(W)))) goto oom;
            if (!SQL_SUCCEEDED(SQLDescribeColW(c->stmt, (SQLUSMALLINT)(i + 1), nm[i], cap, &nl, &dt, &cs, &dd, &nu))) {
                STMT_FAIL("SQLDescribeColW failed");
                goto fail;
            }
            if (nl < cap || cap > 16383) break;
            free(nm[i]);
        }
        ty[i] = dt;
    }
    *names = nm;
    *numCols = n;
    if (types) *types = ty;
    else free(ty);
    return true;
oom:
    OOM();
fail:
    for (i = 0; nm && i < n; i++) free(nm[i]);
    free(nm);
    free(ty);
    return false;
}

bool OdbcPrepareAndDescribeCols(void *connHandle, const W *query, void **columnNames, int32_t *numCols)
{
    conn_t *c = connHandle;
    *columnNames = NULL;
    *numCols = 0;
    if (!c || !fresh_stmt(c)) return false;
    if (!SQL_SUCCEEDED(SQLPrepareW(c->stmt, (W *)(query ? query : empty_w), SQL_NTS))) return STMT_FAIL("SQLPrepareW failed");
    return describe_all(c, columnNames, NULL, numCols);
}

bool OdbcRunQuery(void *connHandle, const W *query, void **columnNames, void **columnTypes, int32_t *numCols)
{
    conn_t *c = connHandle;
    *columnNames = *columnTypes = NULL;
    *numCols = 0;
    if (!c || !fresh_stmt(c)) return false;
    SQLRETURN rc = SQLExecDirectW(c->stmt, (W *)(query ? query : empty_w), SQL_NTS);
    if (!SQL_SUCCEEDED(rc) && rc != SQL_NO_DATA) return STMT_FAIL("SQLExecDirectW failed");
    return describe_all(c, columnNames, columnTypes, numCols);
}

/* Binds column i + 1 by the System.TypeCode in columnTypes[i], as OdbcUtil.MarshalField reads it:
 * Char = 4, Byte = 6, Int16 = 7, Int32 = 9, Int64 = 11, Double = 14, String = 18 (UTF-16). */
bool OdbcBindColumns(void *connHandle, int32_t numCols, uint64_t rowSetSize, const int16_t *columnTypes,
                     int32_t *rowsFetched, void **rowStatus, void **columnLengths, void **rowValues)
{
    conn_t *c = connHandle;
    SQLUSMALLINT *status = NULL;
    SQLLEN *lens = NULL;
    void **vals = NULL;
    int i;

    *rowStatus = *columnLengths = *rowValues = NULL;
    if (rowsFetched) *rowsFetched = 0;
    if (!c || !need_stmt(c)) return false;
    if (numCols < 0 || (numCols > 0 && !columnTypes)) return fail(c, "HY090", "Invalid column count or type list");
    if (rowSetSize == 0) rowSetSize = 1;
    status = calloc(rowSetSize, sizeof *status);
    lens = calloc((numCols + 1) * rowSetSize, sizeof *lens);
    vals = calloc(numCols + 1, sizeof *vals);
    if (!status || !lens || !vals) goto oom;
    for (i = 0; i < numCols; i++) {
        SQLSMALLINT ctype;
        SQLLEN size;
        switch (columnTypes[i]) {
        case 18: ctype = SQL_C_WCHAR; size = 4096 * sizeof(W); break;
        case 4: ctype = SQL_C_WCHAR; size = 2 * sizeof(W); break;
        case 6: ctype = SQL_C_UTINYINT; size = 1; break;
        case 7: ctype = SQL_C_SSHORT; size = 2; break;
        case 9: ctype = SQL_C_SLONG; size = 4; break;
        case 11: ctype = SQL_C_SBIGINT; size = 8; break;
        case 14: ctype = SQL_C_DOUBLE; size = 8; break;
        default:
            fail(c, "HY003", "Unsupported System.TypeCode for a column binding");
            goto fail;
        }
        if (!(vals[i] = calloc(rowSetSize, (size_t)size))) goto oom;
        if (!SQL_SUCCEEDED(SQLBindCol(c->stmt, (SQLUSMALLINT)(i + 1), ctype, vals[i], size, &lens[i * rowSetSize]))) {
            STMT_FAIL("SQLBindCol failed");
            goto fail;
        }
    }
    if ((rowSetSize > 1 &&
         !SQL_SUCCEEDED(SQLSetStmtAttr(c->stmt, SQL_ATTR_ROW_ARRAY_SIZE, (SQLPOINTER)(uintptr_t)rowSetSize, 0))) ||
        !SQL_SUCCEEDED(SQLSetStmtAttr(c->stmt, SQL_ATTR_ROW_STATUS_PTR, status, 0)) ||
        !SQL_SUCCEEDED(SQLSetStmtAttr(c->stmt, SQL_ATTR_ROWS_FETCHED_PTR, &c->rows_fetched, 0))) {
        STMT_FAIL("SQLSetStmtAttr failed");
        goto fail;
    }
    *rowStatus = status;
    *columnLengths = lens;
    *rowValues = vals;
    return true;
oom:
    OOM();
fail:
    SQLFreeStmt(c->stmt, SQL_UNBIND);
    SQLSetStmtAttr(c->stmt, SQL_ATTR_ROW_STATUS_PTR, NULL, 0);
    SQLSetStmtAttr(c->stmt, SQL_ATTR_ROWS_FETCHED_PTR, NULL, 0);
    for (i = 0; vals && i < numCols; i++) free(vals[i]);
    free(vals);
    free(lens);
    free(status);
    return false;
}

bool OdbcFetchRow(void *connHandle, void *rowStatus, bool *moreRows)
{
    conn_t *c = connHandle;
    *moreRows = false;
    if (!c || !need_stmt(c)) return false;
    SQLRETURN rc = SQLFetch(c->stmt);
    if (rc == SQL_ERROR || rc == SQL_INVALID_HANDLE) return STMT_FAIL("SQLFetch failed");
    *moreRows = rc != SQL_NO_DATA;
    return true;
}
