/*
 * Stand-in for the Microsoft Access / SQL Server ODBC drivers (odbcjt32.dll, sqlsrv32.dll) behind DSN CALRINIX.
 *
 * A small ODBC driver that unixODBC loads in their place. It is linked against Debian's SQLite ODBC driver
 * (libsqlite3odbc.so, DT_NEEDED), so every ODBC function not defined here resolves to that driver. Only the SQL
 * text and two answers change:
 *   SQLExecDirect / SQLPrepare  rewrite Access / SQL Server SQL that SQLite does not take:
 *                               a leading SELECT [DISTINCT] TOP n [DISTINCT] ...  ->  SELECT [DISTINCT] ... LIMIT n
 *                               #m/d/yyyy [hh:mm[:ss] [AM|PM]]#, #yyyy-m-d#       ->  'yyyy-mm-dd hh:mm:ss.000'
 *                               {d'yyyy-mm-dd'}, {ts'yyyy-mm-dd hh:mm:ss[.f]'}  ->  'yyyy-mm-dd hh:mm:ss.fff'
 *                               (the text a bound DateTime parameter is stored as, so text order is date order).
 *                               Access STR(x) (number to text)                  ->  TRIM(x)
 *                               @Name parameter markers (Access takes an unknown name as a parameter) ->  ?
 *                               Text inside '..', [..] and ".." is never touched.
 *   SQLColAttribute             reports BIGINT columns with the SQL type code SQL_BIGINT, not the C type code.
 *   SQLGetConnectAttr           gives the database file as SQL_ATTR_CURRENT_CATALOG (OdbcConnection.Database).
 * Environment: ODBCSHIM_DATEORDER=DMY reads #a/b/yyyy# as day/month first; ODBCSHIM_TRACE=1 prints each rewrite.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sql.h>
#include <sqlext.h>

typedef SQLRETURN (*exec_fn)(SQLHSTMT, SQLCHAR *, SQLINTEGER);
typedef SQLRETURN (*colattr_fn)(SQLHSTMT, SQLUSMALLINT, SQLUSMALLINT, SQLPOINTER, SQLSMALLINT, SQLSMALLINT *, SQLLEN *);
typedef SQLRETURN (*getattr_fn)(SQLHDBC, SQLINTEGER, SQLPOINTER, SQLINTEGER, SQLINTEGER *);
typedef SQLRETURN (*getinfo_fn)(SQLHDBC, SQLUSMALLINT, SQLPOINTER, SQLSMALLINT, SQLSMALLINT *);

static void *real(const char *name)
{
    void *f = dlsym(RTLD_NEXT, name);
    if (f == NULL) {
        void *h = dlopen("libsqlite3odbc.so", RTLD_LAZY | RTLD_NOLOAD);
        if (h == NULL)
            h = dlopen("libsqlite3odbc.so", RTLD_LAZY);
        if (h != NULL)
            f = dlsym(h, name);
    }
    return f;
}

/* ---- output buffer ---- */
typedef struct { char *s; size_t n, cap; } buf;

static void put(buf *b, const char *p, size_t n)
{
    if (b->n + n + 1 > b->cap) {
        b->cap = (b->n + n + 1) * 2;
        b->s = realloc(b->s, b->cap);
    }
    memcpy(b->s + b->n, p, n);
    b->n += n;
    b->s[b->n] = 0;
}

/* length of a quoted run starting at p ('..' with '' inside, [..], ".."), 0 when p starts none */
static size_t quoted(const char *p, const char *end)
{
    const char *q = p + 1;
    char close;
    if (*p == '\'') close = '\'';
    else if (*p == '[') close = ']';
    else if (*p == '"') close = '"';
    else return 0;
    while (q < end) {
        if (*q == close) {
            if (close == '\'' && q + 1 < end && q[1] == '\'') { q += 2; continue; }
            return (size_t)(q + 1 - p);
        }
        q++;
    }
    return (size_t)(end - p);
}

static int valid_date(int y, int m, int d)
{
    static const int days[] = {31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
    if (m < 1 || m > 12 || d < 1 || d > days[m - 1]) return 0;
    if (m == 2 && d == 29 && !((y % 4 == 0 && y % 100 != 0) || y % 400 == 0)) return 0;
    return 1;
}

static int num(const char **p, const char *end, int maxdigits, int *out)
{
    int n = 0, v = 0;
    while (*p < end && isdigit((unsigned char)**p) && n < maxdigits) {
        v = v * 10 + (**p - '0');
        (*p)++;
        n++;
    }
    *out = v;
    return n;
}

static void skipsp(const char **p, const char *end)
{
    while (*p < end && (**p == ' ' || **p == '\t')) (*p)++;
}

/* [ hh:mm[:ss[.fff]] [AM|PM]] up to end; 0 when something else is there */
static int parse_time(const char *p, const char *end, int *h, int *mi, int *s, int *ms)
{
    *h = *mi = *s = *ms = 0;
    skipsp(&p, end);
    if (p == end) return 1;
    if (!num(&p, end, 2, h) || p >= end || *p != ':') return 0;
    p++;
    if (num(&p, end, 2, mi) != 2) return 0;
    if (p < end && *p == ':') {
        p++;
        if (num(&p, end, 2, s) != 2) return 0;
        if (p < end && *p == '.') {
            int n, v;
            p++;
            n = num(&p, end, 3, &v);
            if (n == 0) return 0;
            while (n++ < 3) v *= 10;
            *ms = v;
            while (p < end && isdigit((unsigned char)*p)) p++;
        }
    }
    skipsp(&p, end);
    if (end - p >= 2 && (strncasecmp(p, "AM", 2) == 0 || strncasecmp(p, "PM", 2) == 0)) {
        if (*h < 1 || *h > 12) return 0;
        if (toupper((unsigned char)*p) == 'P' && *h < 12) *h += 12;
        if (toupper((unsigned char)*p) == 'A' && *h == 12) *h = 0;
        p += 2;
        skipsp(&p, end);
    }
    return p == end && *h < 24 && *mi < 60 && *s < 60;
}

static int fix_year(int y, int digits)
{
    if (digits <= 2) return y < 30 ? 2000 + y : 1900 + y;
    return y;
}

/* the text between the two # of an Access date literal; writes 'yyyy-mm-dd hh:mm:ss.000' into out */
static int access_date(const char *p, const char *end, char *out, size_t outlen)
{
    int a, b, c, na, nc, y, m, d, h, mi, s, ms;
    char sep;
    skipsp(&p, end);
    na = num(&p, end, 4, &a);
    if (!na || p >= end || (*p != '/' && *p != '-')) return 0;
    sep = *p++;
    if (!num(&p, end, 2, &b) || p >= end || *p != sep) return 0;
    p++;
    nc = num(&p, end, 4, &c);
    if (!nc) return 0;
    if (na == 4) {
        y = a; m = b; d = c;
        if (!valid_date(y, m, d)) return 0;
    } else {
        const char *order = getenv("ODBCSHIM_DATEORDER");
        int dmy = order != NULL && strcasecmp(order, "DMY") == 0;
        y = fix_year(c, nc);
        /* Access reads m/d when that is a valid date, else d/m */
        if (!dmy && valid_date(y, a, b)) { m = a; d = b; }
        else if (valid_date(y, b, a)) { m = b; d = a; }
        else if (valid_date(y, a, b)) { m = a; d = b; }
        else return 0;
    }
    if (!parse_time(p, end, &h, &mi, &s, &ms)) return 0;
    snprintf(out, outlen, "'%04d-%02d-%02d %02d:%02d:%02d.%03d'", y, m, d, h, mi, s, ms);
    return 1;
}

/* an ODBC {d'..'} or {ts'..'} escape starting at p ('{'); returns its length and the literal in out, 0 when none */
static size_t odbc_escape(const char *p, const char *end, char *out, size_t outlen)
{
    const char *q = p + 1, *lit, *litend;
    int y, m, d, h, mi, s, ms;
    skipsp(&q, end);
    if (end - q >= 2 && strncasecmp(q, "ts", 2) == 0) q += 2;
    else if (q < end && (*q == 'd' || *q == 'D')) q += 1;
    else return 0;
    skipsp(&q, end);
    if (q >= end || *q != '\'') return 0;
    lit = ++q;
    while (q < end && *q != '\'') q++;
    if (q >= end) return 0;
    litend = q++;
    skipsp(&q, end);
    if (q >= end || *q != '}') return 0;
    q++;
    {
        const char *r = lit;
        if (num(&r, litend, 4, &y) != 4 || r >= litend || *r++ != '-') return 0;
        if (!num(&r, litend, 2, &m) || r >= litend || *r++ != '-') return 0;
        if (!num(&r, litend, 2, &d) || !valid_date(y, m, d)) return 0;
        if (!parse_time(r, litend, &h, &mi, &s, &ms)) return 0;
    }
    snprintf(out, outlen, "'%04d-%02d-%02d %02d:%02d:%02d.%03d'", y, m, d, h, mi, s, ms);
    return (size_t)(q - p);
}

static int word_at(const char *p, const char *end, const char *w)
{
    size_t n = strlen(w);
    if ((size_t)(end - p) < n || strncasecmp(p, w, n) != 0) return 0;
    return p + n == end || !(isalnum((unsigned char)p[n]) || p[n] == '_');
}

/* the rewritten statement (malloc'd), or NULL when nothing changes */
static char *rewrite(const char *sql, size_t len)
{
    const char *p = sql, *end = sql + len, *body;
    buf b = {NULL, 0, 0};
    long top = -1;
    int changed = 0;
    char lit[64];

    /* leading SELECT [DISTINCT] TOP n [DISTINCT] */
    while (p < end && isspace((unsigned char)*p)) p++;
    body = sql;
    if (word_at(p, end, "SELECT")) {
        const char *q = p + 6;
        int distinct = 0;
        while (q < end && isspace((unsigned char)*q)) q++;
        if (word_at(q, end, "DISTINCT")) {
            distinct = 1;
            q += 8;
            while (q < end && isspace((unsigned char)*q)) q++;
        }
        if (word_at(q, end, "TOP")) {
            const char *r = q + 3;
            int n;
            while (r < end && isspace((unsigned char)*r)) r++;
            if (r < end && isdigit((unsigned char)*r) && num(&r, end, 9, &n)
                && (r == end || !(isalnum((unsigned char)*r) || *r == '_' || *r == '.'))) {
                while (r < end && isspace((unsigned char)*r)) r++;
                if (word_at(r, end, "DISTINCT")) {
                    distinct = 1;
                    r += 8;
                    while (r < end && isspace((unsigned char)*r)) r++;
                }
                top = n;
                put(&b, distinct ? "SELECT DISTINCT " : "SELECT ", distinct ? 16 : 7);
                body = r;
                changed = 1;
            }
        }
    }
    if (top < 0)
        put(&b, "", 0);

    p = body;
    while (p < end) {
        size_t n = quoted(p, end);
        if (n) {
            put(&b, p, n);
            p += n;
            continue;
        }
        if (*p == '#') {
            const char *q = memchr(p + 1, '#', (size_t)(end - p - 1));
            if (q != NULL && q - p < 40 && access_date(p + 1, q, lit, sizeof lit)) {
                put(&b, lit, strlen(lit));
                p = q + 1;
                changed = 1;
                continue;
            }
        }
        if (*p == '@' && p + 1 < end && (isalpha((unsigned char)p[1]) || p[1] == '_')
            && (p == body || !(isalnum((unsigned char)p[-1]) || p[-1] == '_' || p[-1] == '@'))) {
            p++;
            while (p < end && (isalnum((unsigned char)*p) || *p == '_')) p++;
            put(&b, "?", 1);
            changed = 1;
            continue;
        }
        if ((p == body || !(isalnum((unsigned char)p[-1]) || p[-1] == '_' || p[-1] == '.'))
            && end - p > 4 && strncasecmp(p, "STR", 3) == 0) {
            const char *q = p + 3;
            while (q < end && isspace((unsigned char)*q)) q++;
            if (q < end && *q == '(') {
                /* Access STR() gives the number as text with a leading space for the sign;
                   every use in the code trims it, so TRIM() gives the same text */
                put(&b, "TRIM", 4);
                p += 3;
                changed = 1;
                continue;
            }
        }
        if (*p == '{') {
            n = odbc_escape(p, end, lit, sizeof lit);
            if (n) {
                put(&b, lit, strlen(lit));
                p += n;
                changed = 1;
                continue;
            }
        }
        put(&b, p, 1);
        p++;
    }
    if (!changed) {
        free(b.s);
        return NULL;
    }
    if (top >= 0) {
        char limit[32];
        while (b.n > 0 && (isspace((unsigned char)b.s[b.n - 1]) || b.s[b.n - 1] == ';'))
            b.s[--b.n] = 0;
        snprintf(limit, sizeof limit, " LIMIT %ld", top);
        put(&b, limit, strlen(limit));
    }
    return b.s;
}

static SQLRETURN run(const char *name, SQLHSTMT stmt, SQLCHAR *text, SQLINTEGER len)
{
    static exec_fn fns[2];
    int i = strcmp(name, "SQLPrepare") == 0;
    exec_fn f;
    char *sql;
    SQLRETURN ret;

    if (fns[i] == NULL)
        fns[i] = (exec_fn)real(name);
    f = fns[i];
    if (f == NULL)
        return SQL_ERROR;
    if (text == NULL)
        return f(stmt, text, len);
    sql = rewrite((const char *)text, len == SQL_NTS ? strlen((const char *)text) : (size_t)len);
    if (sql == NULL)
        return f(stmt, text, len);
    if (getenv("ODBCSHIM_TRACE") != NULL)
        fprintf(stderr, "odbcshim: %.*s\n       -> %s\n",
                (int)(len == SQL_NTS ? (SQLINTEGER)strlen((const char *)text) : len), (const char *)text, sql);
    ret = f(stmt, (SQLCHAR *)sql, SQL_NTS);
    free(sql);
    return ret;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT stmt, SQLCHAR *text, SQLINTEGER len)
{
    return run("SQLExecDirect", stmt, text, len);
}

SQLRETURN SQL_API SQLPrepare(SQLHSTMT stmt, SQLCHAR *text, SQLINTEGER len)
{
    return run("SQLPrepare", stmt, text, len);
}

SQLRETURN SQL_API SQLColAttribute(SQLHSTMT stmt, SQLUSMALLINT col, SQLUSMALLINT field, SQLPOINTER chr,
                                  SQLSMALLINT buflen, SQLSMALLINT *strlen_, SQLLEN *numattr)
{
    static colattr_fn f;
    SQLRETURN ret;
    if (f == NULL)
        f = (colattr_fn)real("SQLColAttribute");
    if (f == NULL)
        return SQL_ERROR;
    ret = f(stmt, col, field, chr, buflen, strlen_, numattr);
    if (SQL_SUCCEEDED(ret) && numattr != NULL && (field == SQL_DESC_CONCISE_TYPE || field == SQL_DESC_TYPE)
        && *numattr == SQL_C_SBIGINT)
        *numattr = SQL_BIGINT;
    return ret;
}

SQLRETURN SQL_API SQLGetConnectAttr(SQLHDBC dbc, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER buflen, SQLINTEGER *outlen)
{
    static getattr_fn f;
    static getinfo_fn info;
    SQLRETURN ret;
    if (f == NULL)
        f = (getattr_fn)real("SQLGetConnectAttr");
    if (info == NULL)
        info = (getinfo_fn)real("SQLGetInfo");
    if (f == NULL)
        return SQL_ERROR;
    ret = f(dbc, attr, value, buflen, outlen);
    if (attr == SQL_ATTR_CURRENT_CATALOG && info != NULL && value != NULL && buflen > 0
        && (!SQL_SUCCEEDED(ret) || ((char *)value)[0] == 0)) {
        SQLSMALLINT n = 0;
        SQLRETURN r = info(dbc, SQL_DATABASE_NAME, value, (SQLSMALLINT)(buflen > 32767 ? 32767 : buflen), &n);
        if (SQL_SUCCEEDED(r)) {
            if (outlen != NULL)
                *outlen = n;
            ret = r;
        }
    }
    return ret;
}
