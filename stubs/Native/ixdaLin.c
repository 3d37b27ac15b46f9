/*
 * Stand-in for the vendor's native cleansing engine ixdaLin.dll, the library behind the wrapper
 * 004_QuadeVik/src/QuadeVik/ixdaLin.cs (part 004, SolmeZo.Cleanser). Built by gcc into
 * bin/libixdaLin.so; Mono resolves DllImport("ixdaLin.dll") to that file.
 *
 * It exports the entry points the wrapper declares and does the work that needs no vendor data:
 * casing, punctuation, the transform expression and the expression trigger (SSIS expression
 * syntax over the column values the caller sets), regular-expression and text search/replace
 * (typed pairs or a table file of "search<TAB>replace" lines, or "search,replace"), and the result
 * codes. Abbreviation needs the vendor's tables, which are not here: it answers with the input.
 * It has no licence logic: the licence string is only stored.
 *
 * Result codes are "K" + operation letter + number: A abbreviation, C case, E expression,
 * P punctuation, R regular expression, S search/replace; 01 changed, 02 not changed,
 * 03 trigger not met, 04 empty input, 05 error.
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <stdint.h>
#include <ctype.h>
#include <wctype.h>
#include <locale.h>
#include <regex.h>

#define EXPORT __attribute__((visibility("default")))

enum { OP_NONE, OP_CASE, OP_PUNCT, OP_ABBREV, OP_EXPR, OP_REGEX, OP_SNR };
enum { ST_NONE, ST_CONFIG, ST_BOTH, ST_REQ_FUNC_OR_TABLE, ST_REQ_EXPR, ST_LIC_INVALID,
       ST_LIC_EXPIRED, ST_DB_EXPIRED, ST_CUSTOM, ST_UNKNOWN };
enum { OPT_ACRONYM, OPT_TARGETSIZE, OPT_LOOKUPCASING, OPT_CASESENSITIVE, OPT_PARTIALWORD,
       OPT_SINGLE, OPT_FUZZY, OPT_COUNT };

typedef struct { char *name; int type; char *s; double n; } Column;   /* type: V_* below */
typedef struct { char *search; char *replace; } Pair;

typedef struct {
  int op, fieldType, casing, punct, abbrev;
  char *opt[OPT_COUNT];
  char *license, *dataPath, *encoding;
  char *trigExpr, *trigRegex, *transform;
  char *regexTable, *snrTable;
  Pair *rx; int nrx;          /* pairs added by AddRegularExpression */
  Pair *sr; int nsr;          /* pairs added by AddSearchReplace */
  Pair *trx; int ntrx;        /* pairs read from the table file */
  Column *cols; int ncols;
  char *out;
  char code[8];
  char err[512];
  char desc[128];
} Engine;

/* ---------------------------------------------------------------- small helpers */

static char *dupstr(const char *s) { return strdup(s ? s : ""); }
static void setstr(char **dst, const char *s) { free(*dst); *dst = dupstr(s); }
static int optOn(Engine *e, int o) { return e->opt[o] && (e->opt[o][0] == 'T' || e->opt[o][0] == 't' || e->opt[o][0] == '1'); }

static locale_t utf8Locale(void)
{
  static locale_t loc = (locale_t)0;
  if (!loc) loc = newlocale(LC_CTYPE_MASK, "C.UTF-8", (locale_t)0);
  return loc;
}
static wint_t wup(wint_t c) { return utf8Locale() ? towupper_l(c, utf8Locale()) : c < 128 ? (wint_t)toupper((int)c) : c; }
static wint_t wlow(wint_t c) { return utf8Locale() ? towlower_l(c, utf8Locale()) : c < 128 ? (wint_t)tolower((int)c) : c; }
static int walpha(wint_t c) { return utf8Locale() ? iswalpha_l(c, utf8Locale()) : (c < 128 && isalpha((int)c)); }
static int walnum(wint_t c) { return utf8Locale() ? iswalnum_l(c, utf8Locale()) : (c < 128 && isalnum((int)c)); }

/* UTF-8 <-> code points. The caller frees the result. */
static uint32_t *decode(const char *s, int *len)
{
  size_t n = strlen(s);
  uint32_t *w = malloc((n + 1) * sizeof(uint32_t));
  int k = 0;
  const unsigned char *p = (const unsigned char *)s;
  while (*p) {
    uint32_t c = *p++;
    int more = 0;
    if (c >= 0xF0) { c &= 0x07; more = 3; }
    else if (c >= 0xE0) { c &= 0x0F; more = 2; }
    else if (c >= 0xC0) { c &= 0x1F; more = 1; }
    while (more-- > 0 && (*p & 0xC0) == 0x80) c = (c << 6) | (*p++ & 0x3F);
    w[k++] = c;
  }
  w[k] = 0;
  *len = k;
  return w;
}
static char *encode(const uint32_t *w, int len)
{
  char *s = malloc((size_t)len * 4 + 1), *p = s;
  for (int i = 0; i < len; i++) {
    uint32_t c = w[i];
    if (c < 0x80) *p++ = (char)c;
    else if (c < 0x800) { *p++ = (char)(0xC0 | (c >> 6)); *p++ = (char)(0x80 | (c & 0x3F)); }
    else if (c < 0x10000) { *p++ = (char)(0xE0 | (c >> 12)); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    else { *p++ = (char)(0xF0 | (c >> 18)); *p++ = (char)(0x80 | ((c >> 12) & 0x3F)); *p++ = (char)(0x80 | ((c >> 6) & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
  }
  *p = 0;
  return s;
}

/* Growable byte buffer. */
typedef struct { char *p; size_t n, cap; } Buf;
static void bput(Buf *b, const char *s, size_t n)
{
  if (b->n + n + 1 > b->cap) { b->cap = (b->n + n + 1) * 2; b->p = realloc(b->p, b->cap); }
  memcpy(b->p + b->n, s, n);
  b->n += n;
  b->p[b->n] = 0;
}
static char *bdone(Buf *b) { if (!b->p) return dupstr(""); return b->p; }

/* ---------------------------------------------------------------- expression evaluator */
/* SSIS expression syntax: [Column] or Column, "strings", numbers, TRUE/FALSE, casts (DT_xxx),
   + - * / %, comparisons, ! && ||, ?:, and the common string and null functions. */

enum { V_NULL, V_STR, V_NUM, V_BOOL };
typedef struct { int t; double n; char *s; } Val;   /* s is owned by the arena */

typedef struct Blk { struct Blk *next; char data[]; } Blk;
typedef struct {
  const char *p;
  Engine *e;
  int skip;          /* parse only, no evaluation (checking, untaken branches) */
  char err[256];
  Blk *arena;
} Ev;

static char *anew(Ev *v, size_t n)
{
  Blk *b = malloc(sizeof(Blk) + n + 1);
  b->next = v->arena;
  v->arena = b;
  b->data[n] = 0;
  return b->data;
}
static char *astr(Ev *v, const char *s, size_t n) { char *d = anew(v, n); memcpy(d, s, n); return d; }
static void afree(Ev *v) { while (v->arena) { Blk *n = v->arena->next; free(v->arena); v->arena = n; } }

static Val vnull(void) { Val r = { V_NULL, 0, NULL }; return r; }
static Val vnum(double n) { Val r = { V_NUM, n, NULL }; return r; }
static Val vbool(int b) { Val r = { V_BOOL, b ? 1 : 0, NULL }; return r; }
static Val vstr(Ev *v, const char *s) { Val r = { V_STR, 0, astr(v, s, strlen(s)) }; return r; }
static Val vstrw(Ev *v, const uint32_t *w, int n) { char *s = encode(w, n); Val r = vstr(v, s); free(s); return r; }

static int fail(Ev *v, const char *fmt, const char *arg)
{
  if (!v->err[0]) snprintf(v->err, sizeof v->err, fmt, arg);
  return 0;
}
#define OK(v) (!(v)->err[0])

static void ws(Ev *v) { while (*v->p == ' ' || *v->p == '\t' || *v->p == '\r' || *v->p == '\n') v->p++; }
static int peek(Ev *v, const char *tok) { ws(v); return strncmp(v->p, tok, strlen(tok)) == 0; }
static int eat(Ev *v, const char *tok) { if (peek(v, tok)) { v->p += strlen(tok); return 1; } return 0; }
static void need(Ev *v, const char *tok) { if (!eat(v, tok)) fail(v, "Syntax error: \"%s\" expected", tok); }

static Val expr(Ev *v);

static void fmtnum(char *buf, size_t n, double d)
{
  if (d == (double)(long long)d && d < 1e15 && d > -1e15) snprintf(buf, n, "%lld", (long long)d);
  else snprintf(buf, n, "%.15g", d);
}
static Val tostr(Ev *v, Val a)
{
  char buf[64];
  if (a.t == V_STR || a.t == V_NULL) return a;
  if (a.t == V_BOOL) return vstr(v, a.n ? "True" : "False");
  fmtnum(buf, sizeof buf, a.n);
  return vstr(v, buf);
}
static int wantStr(Ev *v, Val a, const char *fn) { if (a.t != V_STR && a.t != V_NULL) return fail(v, "Type error: %s needs a string", fn); return 1; }
static int wantNum(Ev *v, Val a, const char *fn) { if (a.t != V_NUM && a.t != V_NULL) return fail(v, "Type error: %s needs a number", fn); return 1; }
static long long trunc_ll(double d) { return (long long)d; }

static Val column(Ev *v, const char *name, size_t n)
{
  if (v->skip) return vnull();
  for (int i = 0; i < v->e->ncols; i++) {
    Column *c = &v->e->cols[i];
    if (strlen(c->name) == n && strncasecmp(c->name, name, n) == 0) {
      if (c->type == V_STR) return vstr(v, c->s);
      Val r = { c->type, c->n, NULL };
      return r;
    }
  }
  char tmp[128];
  snprintf(tmp, sizeof tmp, "%.*s", (int)(n < 100 ? n : 100), name);
  fail(v, "Unknown column: \"%s\"", tmp);
  return vnull();
}

/* Functions take already evaluated arguments. */
static Val callfn(Ev *v, const char *fn, Val *a, int n)
{
  struct { const char *name; int args; } sig[] = {
    {"UPPER",1},{"LOWER",1},{"TRIM",1},{"LTRIM",1},{"RTRIM",1},{"LEN",1},{"LEFT",2},{"RIGHT",2},
    {"SUBSTRING",3},{"REPLACE",3},{"FINDSTRING",3},{"REVERSE",1},{"REPLICATE",2},{"ISNULL",1},
    {"REPLACENULL",2},{"ABS",1},{"FLOOR",1},{"CEILING",1},{"ROUND",2},{"SIGN",1},{"CODEPOINT",1},
    {"TOKEN",3},{"TOKENCOUNT",2},{NULL,0}};
  int k;
  for (k = 0; sig[k].name; k++) if (strcasecmp(sig[k].name, fn) == 0) break;
  if (!sig[k].name) { fail(v, "Unknown function: %s", fn); return vnull(); }
  if (sig[k].args != n) { fail(v, "Wrong number of arguments for %s", fn); return vnull(); }
  if (v->skip) return vnull();
  const char *f = sig[k].name;

  if (!strcmp(f, "ISNULL")) return vbool(a[0].t == V_NULL);
  if (!strcmp(f, "REPLACENULL")) return a[0].t == V_NULL ? a[1] : a[0];
  for (int i = 0; i < n; i++) if (a[i].t == V_NULL) return vnull();

  if (!strcmp(f, "ABS") || !strcmp(f, "FLOOR") || !strcmp(f, "CEILING") || !strcmp(f, "SIGN") || !strcmp(f, "ROUND")) {
    if (!wantNum(v, a[0], f)) return vnull();
    double d = a[0].n, t = (double)trunc_ll(d);
    if (!strcmp(f, "ABS")) return vnum(d < 0 ? -d : d);
    if (!strcmp(f, "FLOOR")) return vnum(t > d ? t - 1 : t);
    if (!strcmp(f, "CEILING")) return vnum(t < d ? t + 1 : t);
    if (!strcmp(f, "SIGN")) return vnum(d > 0 ? 1 : d < 0 ? -1 : 0);
    if (!wantNum(v, a[1], f)) return vnull();
    double m = 1;
    for (int i = 0; i < (int)a[1].n; i++) m *= 10;
    double x = d * m;
    x = (double)trunc_ll(x + (x < 0 ? -0.5 : 0.5));
    return vnum(x / m);
  }

  if (!wantStr(v, a[0], f)) return vnull();
  int len;
  uint32_t *w = decode(a[0].s, &len);
  Val r = vnull();
  if (!strcmp(f, "UPPER") || !strcmp(f, "LOWER")) {
    for (int i = 0; i < len; i++) w[i] = f[0] == 'U' ? wup(w[i]) : wlow(w[i]);
    r = vstrw(v, w, len);
  }
  else if (!strcmp(f, "TRIM") || !strcmp(f, "LTRIM") || !strcmp(f, "RTRIM")) {
    int b = 0, e2 = len;
    if (f[0] != 'R') while (b < e2 && w[b] == ' ') b++;
    if (f[0] != 'L') while (e2 > b && w[e2 - 1] == ' ') e2--;
    r = vstrw(v, w + b, e2 - b);
  }
  else if (!strcmp(f, "LEN")) r = vnum(len);
  else if (!strcmp(f, "REVERSE")) {
    for (int i = 0; i < len / 2; i++) { uint32_t t = w[i]; w[i] = w[len - 1 - i]; w[len - 1 - i] = t; }
    r = vstrw(v, w, len);
  }
  else if (!strcmp(f, "CODEPOINT")) r = len ? vnum(w[0]) : vnull();
  else if (!strcmp(f, "LEFT") || !strcmp(f, "RIGHT") || !strcmp(f, "REPLICATE")) {
    if (wantNum(v, a[1], f)) {
      int c = (int)a[1].n;
      if (c < 0) fail(v, "Negative length in %s", f);
      else if (f[0] == 'L') r = vstrw(v, w, c < len ? c : len);
      else if (f[0] == 'R' && f[2] == 'G') r = vstrw(v, w + (c < len ? len - c : 0), c < len ? c : len);
      else {
        Buf b = {0};
        for (int i = 0; i < c; i++) bput(&b, a[0].s, strlen(a[0].s));
        char *s = bdone(&b);
        r = vstr(v, s);
        free(s);
      }
    }
  }
  else if (!strcmp(f, "SUBSTRING")) {
    if (wantNum(v, a[1], f) && wantNum(v, a[2], f)) {
      int s = (int)a[1].n, c = (int)a[2].n;
      if (s < 1 || c < 0) fail(v, "Invalid position or length in %s", f);
      else if (s > len) r = vstr(v, "");
      else r = vstrw(v, w + s - 1, c < len - s + 1 ? c : len - s + 1);
    }
  }
  else if (!strcmp(f, "REPLACE") || !strcmp(f, "FINDSTRING")) {
    if (wantStr(v, a[1], f)) {
      const char *needle = a[1].s;
      size_t nl = strlen(needle);
      if (f[0] == 'R') {
        if (!wantStr(v, a[2], f)) { free(w); return vnull(); }
        Buf b = {0};
        const char *p = a[0].s, *q;
        if (nl == 0) bput(&b, p, strlen(p));
        else {
          while ((q = strstr(p, needle))) { bput(&b, p, (size_t)(q - p)); bput(&b, a[2].s, strlen(a[2].s)); p = q + nl; }
          bput(&b, p, strlen(p));
        }
        char *s = bdone(&b);
        r = vstr(v, s);
        free(s);
      }
      else if (wantNum(v, a[2], f)) {
        int occ = (int)a[2].n, pos = 0;
        const char *p = a[0].s, *q = p;
        while (occ > 0 && nl && (q = strstr(q, needle))) {
          if (--occ == 0) { int cl; free(decode(astr(v, p, (size_t)(q - p)), &cl)); pos = cl + 1; break; }
          q += nl;
        }
        r = vnum(pos);
      }
    }
  }
  else if (!strcmp(f, "TOKEN") || !strcmp(f, "TOKENCOUNT")) {
    if (wantStr(v, a[1], f)) {
      const char *delims = a[1].s;
      int want = 0, count = 0;
      if (f[5] != 'C') { if (!wantNum(v, a[2], f)) { free(w); return vnull(); } want = (int)a[2].n; }
      char *copy = dupstr(a[0].s), *save = NULL, *tok;
      r = f[5] == 'C' ? vnum(0) : vstr(v, "");
      for (tok = strtok_r(copy, delims, &save); tok; tok = strtok_r(NULL, delims, &save)) {
        count++;
        if (count == want) { r = vstr(v, tok); break; }
      }
      if (f[5] == 'C') r = vnum(count);
      free(copy);
    }
  }
  free(w);
  return r;
}

static Val primary(Ev *v)
{
  ws(v);
  const char *p = v->p;
  if (*p == '(') {
    const char *q = p + 1;
    while (*q == ' ') q++;
    if (strncasecmp(q, "DT_", 3) == 0) {                 /* cast */
      const char *t = q + 3;
      while (isalnum((unsigned char)*t) || *t == '_') t++;
      char type[32];
      snprintf(type, sizeof type, "%.*s", (int)(t - q), q);
      v->p = t;
      while (eat(v, ",")) { ws(v); while (isdigit((unsigned char)*v->p)) v->p++; }
      need(v, ")");
      Val a = primary(v);
      if (!OK(v) || v->skip || a.t == V_NULL) return a;
      if (!strncasecmp(type, "DT_WSTR", 7) || !strncasecmp(type, "DT_STR", 6) || !strncasecmp(type, "DT_TEXT", 7) || !strncasecmp(type, "DT_NTEXT", 8))
        return tostr(v, a);
      if (!strcasecmp(type, "DT_BOOL")) {
        if (a.t == V_STR) { fail(v, "Cannot cast a string to %s", type); return vnull(); }
        return vbool(a.n != 0);
      }
      if (!strncasecmp(type, "DT_I", 4) || !strncasecmp(type, "DT_UI", 5) || !strncasecmp(type, "DT_R", 4) ||
          !strncasecmp(type, "DT_NUMERIC", 10) || !strncasecmp(type, "DT_DECIMAL", 10) || !strcasecmp(type, "DT_CY")) {
        double d = a.n;
        if (a.t == V_STR) {
          char *end;
          d = strtod(a.s, &end);
          while (*end == ' ') end++;
          if (end == a.s || *end) { fail(v, "Cannot convert \"%s\" to a number", a.s); return vnull(); }
        }
        if (!strncasecmp(type, "DT_I", 4) || !strncasecmp(type, "DT_UI", 5)) d = (double)trunc_ll(d);
        return vnum(d);
      }
      fail(v, "Unsupported cast: %s", type);
      return vnull();
    }
    v->p++;
    Val a = expr(v);
    need(v, ")");
    return a;
  }
  if (*p == '"') {                                      /* string literal */
    Buf b = {0};
    p++;
    while (*p && *p != '"') {
      if (*p == '\\' && p[1]) {
        p++;
        char c = *p == 'n' ? '\n' : *p == 't' ? '\t' : *p == 'r' ? '\r' : *p == '0' ? 0 : *p;
        if (c) bput(&b, &c, 1);
        p++;
      }
      else { bput(&b, p, 1); p++; }
    }
    if (*p != '"') { free(b.p); fail(v, "Syntax error: %s", "unterminated string"); return vnull(); }
    v->p = p + 1;
    char *s = bdone(&b);
    Val r = vstr(v, s);
    free(s);
    return r;
  }
  if (isdigit((unsigned char)*p) || (*p == '.' && isdigit((unsigned char)p[1]))) {
    char *end;
    double d = strtod(p, &end);
    v->p = end;
    while (isalpha((unsigned char)*v->p)) v->p++;       /* type suffixes such as 10L */
    return vnum(d);
  }
  if (*p == '[') {                                      /* [Column Name] */
    const char *q = strchr(p, ']');
    if (!q) { fail(v, "Syntax error: %s", "\"]\" expected"); return vnull(); }
    v->p = q + 1;
    return column(v, p + 1, (size_t)(q - p - 1));
  }
  if (isalpha((unsigned char)*p) || *p == '_') {
    const char *q = p;
    while (isalnum((unsigned char)*q) || *q == '_') q++;
    size_t n = (size_t)(q - p);
    v->p = q;
    if (n == 4 && !strncasecmp(p, "TRUE", 4)) return vbool(1);
    if (n == 5 && !strncasecmp(p, "FALSE", 5)) return vbool(0);
    if (peek(v, "(")) {                                 /* function call */
      char fn[32];
      snprintf(fn, sizeof fn, "%.*s", (int)(n < 31 ? n : 31), p);
      v->p++;
      if (!strcasecmp(fn, "NULL")) {                    /* NULL(DT_xxx) */
        while (*v->p && *v->p != ')') v->p++;
        need(v, ")");
        return vnull();
      }
      Val a[4];
      int na = 0;
      if (!peek(v, ")")) {
        do {
          Val x = expr(v);
          if (na < 4) a[na] = x;
          na++;
        } while (OK(v) && eat(v, ","));
      }
      need(v, ")");
      if (!OK(v)) return vnull();
      return callfn(v, fn, a, na > 4 ? 5 : na);
    }
    return column(v, p, n);
  }
  if (!*p) fail(v, "Syntax error: %s", "unexpected end of expression");
  else fail(v, "Syntax error at: \"%s\"", p);
  return vnull();
}

static Val unary(Ev *v)
{
  if (eat(v, "!")) {
    Val a = unary(v);
    if (v->skip || !OK(v) || a.t == V_NULL) return a;
    if (a.t != V_BOOL) { fail(v, "Type error: %s needs a boolean", "!"); return vnull(); }
    return vbool(!a.n);
  }
  if (eat(v, "-")) {
    Val a = unary(v);
    if (v->skip || !OK(v) || a.t == V_NULL) return a;
    if (a.t != V_NUM) { fail(v, "Type error: %s needs a number", "-"); return vnull(); }
    return vnum(-a.n);
  }
  return primary(v);
}

static Val binop(Ev *v, const char *op, Val a, Val b)
{
  if (v->skip || !OK(v)) return vnull();
  if (a.t == V_NULL || b.t == V_NULL) return vnull();
  if (!strcmp(op, "+") && a.t == V_STR && b.t == V_STR) {
    size_t la = strlen(a.s), lb = strlen(b.s);
    char *s = anew(v, la + lb);
    memcpy(s, a.s, la);
    memcpy(s + la, b.s, lb);
    Val r = { V_STR, 0, s };
    return r;
  }
  int cmp = !strcmp(op, "==") || !strcmp(op, "!=") || op[0] == '<' || op[0] == '>';
  if (cmp) {
    int c;
    if (a.t == V_STR && b.t == V_STR) c = strcmp(a.s, b.s);
    else if (a.t != V_STR && b.t != V_STR && (a.t == b.t || (op[0] != '<' && op[0] != '>'))) c = a.n < b.n ? -1 : a.n > b.n ? 1 : 0;
    else { fail(v, "Type error: operands of %s do not match", op); return vnull(); }
    if (!strcmp(op, "==")) return vbool(c == 0);
    if (!strcmp(op, "!=")) return vbool(c != 0);
    if (!strcmp(op, "<")) return vbool(c < 0);
    if (!strcmp(op, ">")) return vbool(c > 0);
    if (!strcmp(op, "<=")) return vbool(c <= 0);
    return vbool(c >= 0);
  }
  if (a.t != V_NUM || b.t != V_NUM) { fail(v, "Type error: operands of %s must be numbers", op); return vnull(); }
  switch (op[0]) {
    case '+': return vnum(a.n + b.n);
    case '-': return vnum(a.n - b.n);
    case '*': return vnum(a.n * b.n);
    case '/':
    case '%':
      if (b.n == 0) { fail(v, "Divide by zero in %s", op); return vnull(); }
      if (op[0] == '/') return vnum(a.n / b.n);
      return vnum((double)(trunc_ll(a.n) % trunc_ll(b.n)));
  }
  return vnull();
}

static Val mul(Ev *v)
{
  Val a = unary(v);
  for (;;) {
    const char *op = peek(v, "*") ? "*" : peek(v, "/") ? "/" : peek(v, "%") ? "%" : NULL;
    if (!op || !OK(v)) return a;
    v->p++;
    a = binop(v, op, a, unary(v));
  }
}
static Val add(Ev *v)
{
  Val a = mul(v);
  for (;;) {
    const char *op = peek(v, "+") ? "+" : peek(v, "-") ? "-" : NULL;
    if (!op || !OK(v)) return a;
    v->p++;
    a = binop(v, op, a, mul(v));
  }
}
static Val rel(Ev *v)
{
  Val a = add(v);
  for (;;) {
    const char *op = peek(v, "<=") ? "<=" : peek(v, ">=") ? ">=" : peek(v, "<") ? "<" : peek(v, ">") ? ">" : NULL;
    if (!op || !OK(v)) return a;
    v->p += strlen(op);
    a = binop(v, op, a, add(v));
  }
}
static Val eq(Ev *v)
{
  Val a = rel(v);
  for (;;) {
    const char *op = peek(v, "==") ? "==" : peek(v, "!=") ? "!=" : NULL;
    if (!op || !OK(v)) return a;
    v->p += 2;
    a = binop(v, op, a, rel(v));
  }
}
static Val logic(Ev *v, int isOr)
{
  Val a = isOr ? logic(v, 0) : eq(v);
  const char *op = isOr ? "||" : "&&";
  while (OK(v) && eat(v, op)) {
    Val b = isOr ? logic(v, 0) : eq(v);
    if (v->skip || !OK(v)) continue;
    if ((a.t != V_BOOL && a.t != V_NULL) || (b.t != V_BOOL && b.t != V_NULL)) { fail(v, "Type error: %s needs booleans", op); return vnull(); }
    if (a.t == V_NULL || b.t == V_NULL) a = vnull();
    else a = vbool(isOr ? (a.n || b.n) : (a.n && b.n));
  }
  return a;
}
static Val expr(Ev *v)
{
  Val c = logic(v, 1);
  if (!OK(v) || !eat(v, "?")) return c;
  int skip = v->skip;
  if (!skip && c.t != V_BOOL && c.t != V_NULL) { fail(v, "Type error: %s needs a boolean condition", "?:"); return vnull(); }
  int takeFirst = !skip && c.t == V_BOOL && c.n;
  v->skip = skip || !takeFirst;
  Val a = expr(v);
  need(v, ":");
  v->skip = skip || takeFirst;
  Val b = expr(v);
  v->skip = skip;
  if (skip || c.t == V_NULL) return vnull();
  return takeFirst ? a : b;
}

/* Evaluates text; with check set it only parses. Returns 1 and fills *out (malloc'd text, or NULL
   for a null result, and *isBool/ *boolVal for booleans) or 0 with the message in err. */
static int evaluate(Engine *e, const char *text, int check, char **out, int *isBool, int *boolVal, char *err, size_t errn)
{
  Ev v;
  memset(&v, 0, sizeof v);
  v.p = text;
  v.e = e;
  v.skip = check;
  Val r = expr(&v);
  ws(&v);
  if (OK(&v) && *v.p) fail(&v, "Syntax error at: \"%s\"", v.p);
  if (!OK(&v)) {
    snprintf(err, errn, "%s", v.err);
    afree(&v);
    return 0;
  }
  if (out) {
    *isBool = r.t == V_BOOL;
    *boolVal = r.t == V_BOOL && r.n;
    r = tostr(&v, r);
    *out = r.t == V_NULL ? NULL : dupstr(r.s);
  }
  afree(&v);
  return 1;
}

/* ---------------------------------------------------------------- regular expressions */

/* .NET-style patterns go to POSIX extended: \d and \D become classes, (?i) sets ignore-case. */
static int rxcompile(regex_t *re, const char *pattern, char *err, size_t errn)
{
  Buf b = {0};
  int flags = REG_EXTENDED;
  const char *p = pattern;
  if (!strncmp(p, "(?i)", 4)) { flags |= REG_ICASE; p += 4; }
  bput(&b, "", 0);
  for (; *p; p++) {
    if (p[0] == '\\' && p[1] == 'd') { bput(&b, "[0-9]", 5); p++; }
    else if (p[0] == '\\' && p[1] == 'D') { bput(&b, "[^0-9]", 6); p++; }
    else if (p[0] == '\\' && p[1]) { bput(&b, p, 2); p++; }
    else bput(&b, p, 1);
  }
  int rc = regcomp(re, b.p, flags);
  free(b.p);
  if (rc) {
    char msg[200];
    regerror(rc, re, msg, sizeof msg);
    snprintf(err, errn, "Invalid regular expression \"%s\": %s", pattern, msg);
    return 0;
  }
  return 1;
}

/* Replaces every match; $n or \n in the replacement inserts group n. */
static char *rxreplace(regex_t *re, const char *in, const char *rep)
{
  Buf b = {0};
  regmatch_t m[10];
  const char *p = in;
  int flags = 0;
  bput(&b, "", 0);
  for (;;) {
    if (regexec(re, p, 10, m, flags)) break;
    bput(&b, p, (size_t)m[0].rm_so);
    for (const char *r = rep; *r; r++) {
      if ((*r == '$' || *r == '\\') && isdigit((unsigned char)r[1])) {
        int g = r[1] - '0';
        if (m[g].rm_so >= 0) bput(&b, p + m[g].rm_so, (size_t)(m[g].rm_eo - m[g].rm_so));
        r++;
      }
      else bput(&b, r, 1);
    }
    if (m[0].rm_eo == m[0].rm_so) {                      /* empty match: copy one char on */
      if (!p[m[0].rm_eo]) { p += m[0].rm_eo; break; }
      bput(&b, p + m[0].rm_eo, 1);
      p += m[0].rm_eo + 1;
    }
    else p += m[0].rm_eo;
    flags = REG_NOTBOL;
  }
  bput(&b, p, strlen(p));
  return bdone(&b);
}

/* ---------------------------------------------------------------- text search/replace */

static int eqch(uint32_t a, uint32_t b, int cs) { return cs ? a == b : wlow(a) == wlow(b); }

static int distanceAtMostOne(const uint32_t *a, int la, const uint32_t *b, int lb, int cs)
{
  int i = 0, j = 0, edits = 0;
  if (la - lb > 1 || lb - la > 1) return 0;
  while (i < la && j < lb) {
    if (eqch(a[i], b[j], cs)) { i++; j++; continue; }
    if (++edits > 1) return 0;
    if (la > lb) i++;
    else if (lb > la) j++;
    else { i++; j++; }
  }
  return edits + (la - i) + (lb - j) <= 1;
}

/* One search/replace pair over the text. Whole words unless PartialWord, case-insensitive unless
   CaseSensitive, every occurrence unless SingleOccurrence; FuzzySearch lets a whole word of four
   or more letters differ from the search text by one letter. */
static char *snrApply(Engine *e, const char *in, const Pair *pr, int *hits)
{
  int cs = optOn(e, OPT_CASESENSITIVE), partial = optOn(e, OPT_PARTIALWORD);
  int single = optOn(e, OPT_SINGLE), fuzzy = optOn(e, OPT_FUZZY);
  int n, ns, nr;
  uint32_t *w = decode(in, &n), *s = decode(pr->search, &ns), *r = decode(pr->replace, &nr);
  uint32_t *o = malloc(((size_t)n * (nr + 1) + 1) * sizeof(uint32_t));
  int k = 0, i = 0;
  while (i < n) {
    int len = 0;
    if (ns > 0 && !(single && *hits)) {
      if (i + ns <= n) {
        int j = 0;
        while (j < ns && eqch(w[i + j], s[j], cs)) j++;
        if (j == ns) len = ns;
      }
      if (len && !partial && ((i > 0 && walnum(w[i - 1])) || (i + len < n && walnum(w[i + len])))) len = 0;
      if (!len && fuzzy && !partial && ns >= 4 && (i == 0 || !walnum(w[i - 1]))) {
        int end = i;
        while (end < n && walnum(w[end])) end++;
        if (end > i && distanceAtMostOne(w + i, end - i, s, ns, cs)) len = end - i;
      }
    }
    if (len) {
      memcpy(o + k, r, (size_t)nr * sizeof(uint32_t));
      k += nr;
      i += len;
      (*hits)++;
    }
    else o[k++] = w[i++];
  }
  char *res = encode(o, k);
  free(w); free(s); free(r); free(o);
  return res;
}

/* ---------------------------------------------------------------- casing and punctuation */

static int isVowel(uint32_t c) { c = wlow(c); return c == 'a' || c == 'e' || c == 'i' || c == 'o' || c == 'u' || c == 'y'; }

static char *applyCase(Engine *e, const char *in)
{
  int n;
  uint32_t *w = decode(in, &n);
  if (e->casing == 0) for (int i = 0; i < n; i++) w[i] = wup(w[i]);
  else if (e->casing == 1) for (int i = 0; i < n; i++) w[i] = wlow(w[i]);
  else {
    int i = 0;
    while (i < n) {
      if (!walpha(w[i])) { i++; continue; }
      int s = i, vowels = 0;
      while (i < n && (walpha(w[i]) || (w[i] == '\'' && i + 1 < n && walpha(w[i + 1])))) { vowels += isVowel(w[i]); i++; }
      /* With CasingAcronym a word without vowels (LLC, NBC) stays in capitals. */
      int acronym = optOn(e, OPT_ACRONYM) && vowels == 0 && i - s > 1;
      for (int j = s; j < i; j++) {
        /* After an apostrophe that follows one letter (O'Brien, D'Angelo) a new capital starts. */
        int start = j == s || (j == s + 2 && w[s + 1] == '\'');
        w[j] = (acronym || start) ? wup(w[j]) : wlow(w[j]);
      }
    }
  }
  char *r = encode(w, n);
  free(w);
  return r;
}

static char *applyPunct(Engine *e, const char *in)
{
  Buf b = {0};
  const char *p = in;
  bput(&b, "", 0);
  if (e->punct == 1) {                                 /* strip */
    for (; *p; p++) {
      if (strchr(".,;:!?\"`", *p) || (*p == '\'' && !(p > in && isalpha((unsigned char)p[-1]) && isalpha((unsigned char)p[1])))) continue;
      if (*p == ' ' && b.n && b.p[b.n - 1] == ' ') continue;
      bput(&b, p, 1);
    }
    while (b.n && b.p[b.n - 1] == ' ') b.p[--b.n] = 0;
  }
  else {                                               /* add: a period after each initial */
    for (; *p; p++) {
      bput(&b, p, 1);
      if (isupper((unsigned char)*p) && (p == in || p[-1] == ' ') && (p[1] == ' ' || p[1] == 0)) bput(&b, ".", 1);
    }
  }
  return bdone(&b);
}

/* ---------------------------------------------------------------- table files */

static void freePairs(Pair **p, int *n)
{
  for (int i = 0; i < *n; i++) { free((*p)[i].search); free((*p)[i].replace); }
  free(*p);
  *p = NULL;
  *n = 0;
}
static void addPair(Pair **p, int *n, const char *s, const char *r)
{
  *p = realloc(*p, sizeof(Pair) * (size_t)(*n + 1));
  (*p)[*n].search = dupstr(s);
  (*p)[*n].replace = dupstr(r);
  (*n)++;
}
static int loadTable(Engine *e, const char *path)
{
  FILE *f = fopen(path, "r");
  char line[4096];
  if (!f) { snprintf(e->err, sizeof e->err, "Cannot open table file \"%s\"", path); return 0; }
  freePairs(&e->trx, &e->ntrx);
  while (fgets(line, sizeof line, f)) {
    line[strcspn(line, "\r\n")] = 0;
    if (!line[0]) continue;
    char *sep = strchr(line, '\t');
    if (!sep) sep = strchr(line, ',');
    if (sep) *sep++ = 0;
    addPair(&e->trx, &e->ntrx, line, sep ? sep : "");
  }
  fclose(f);
  return 1;
}

/* ---------------------------------------------------------------- exports */

EXPORT void *ixdaLinCreate(void)
{
  Engine *e = calloc(1, sizeof(Engine));
  e->casing = 2;
  e->out = dupstr("");
  return e;
}

EXPORT void ixdaLinDestroy(void *h)
{
  Engine *e = h;
  if (!e) return;
  for (int i = 0; i < OPT_COUNT; i++) free(e->opt[i]);
  free(e->license); free(e->dataPath); free(e->encoding);
  free(e->trigExpr); free(e->trigRegex); free(e->transform);
  free(e->regexTable); free(e->snrTable);
  freePairs(&e->rx, &e->nrx); freePairs(&e->sr, &e->nsr); freePairs(&e->trx, &e->ntrx);
  for (int i = 0; i < e->ncols; i++) { free(e->cols[i].name); free(e->cols[i].s); }
  free(e->cols);
  free(e->out);
  free(e);
}

EXPORT int ixdaLinSetLicenseString(void *h, const char *license) { setstr(&((Engine *)h)->license, license); return 0; }
EXPORT void ixdaLinSetPathToCleanserDataFiles(void *h, const char *path) { setstr(&((Engine *)h)->dataPath, path); }
EXPORT int ixdaLinSetEncoding(void *h, const char *name) { setstr(&((Engine *)h)->encoding, name); return 0; }
EXPORT void ixdaLinSetTriggerExpression(void *h, const char *x) { setstr(&((Engine *)h)->trigExpr, x); }
EXPORT void ixdaLinSetTriggerRegularExpression(void *h, const char *x) { setstr(&((Engine *)h)->trigRegex, x); }
EXPORT void ixdaLinSetOperationMode(void *h, int mode) { ((Engine *)h)->op = mode; }
EXPORT void ixdaLinSetFieldDataType(void *h, int t) { ((Engine *)h)->fieldType = t; }
EXPORT void ixdaLinSetCleanseOption(void *h, int opt, const char *val) { if (opt >= 0 && opt < OPT_COUNT) setstr(&((Engine *)h)->opt[opt], val); }
EXPORT void ixdaLinSetCasingMode(void *h, int m) { ((Engine *)h)->casing = m; }
EXPORT void ixdaLinSetPunctuationMode(void *h, int m) { ((Engine *)h)->punct = m; }
EXPORT void ixdaLinSetAbbreviationMode(void *h, int m) { ((Engine *)h)->abbrev = m; }
EXPORT void ixdaLinSetTransformExpression(void *h, const char *x) { setstr(&((Engine *)h)->transform, x); }

static Column *col(Engine *e, const char *name)
{
  for (int i = 0; i < e->ncols; i++) if (!strcasecmp(e->cols[i].name, name)) return &e->cols[i];
  e->cols = realloc(e->cols, sizeof(Column) * (size_t)(e->ncols + 1));
  Column *c = &e->cols[e->ncols++];
  memset(c, 0, sizeof *c);
  c->name = dupstr(name);
  return c;
}
static void setcol(Engine *e, const char *name, int type, const char *s, double n)
{
  Column *c = col(e, name);
  c->type = type;
  c->n = n;
  free(c->s);
  c->s = s ? dupstr(s) : NULL;
}
EXPORT void ixdaLinSetStringColumnValue(void *h, const char *f, const char *v) { setcol(h, f, V_STR, v, 0); }
EXPORT void ixdaLinSetIntegerColumnValue(void *h, const char *f, int v) { setcol(h, f, V_NUM, NULL, v); }
EXPORT void ixdaLinSetFloatColumnValue(void *h, const char *f, double v) { setcol(h, f, V_NUM, NULL, v); }
EXPORT void ixdaLinSetDateTimeColumnValue(void *h, const char *f, const char *v) { setcol(h, f, V_STR, v, 0); }
EXPORT void ixdaLinSetBooleanColumnValue(void *h, const char *f, int v) { setcol(h, f, V_BOOL, NULL, v != 0); }
EXPORT void ixdaLinSetNullColumnValue(void *h, const char *f) { setcol(h, f, V_NULL, NULL, 0); }

EXPORT void ixdaLinAddRegularExpression(void *h, const char *s, const char *r) { Engine *e = h; addPair(&e->rx, &e->nrx, s, r); }
EXPORT int ixdaLinSetRegularExpressionTable(void *h, const char *path) { setstr(&((Engine *)h)->regexTable, path); return 0; }
EXPORT void ixdaLinAddSearchReplace(void *h, const char *s, const char *r) { Engine *e = h; addPair(&e->sr, &e->nsr, s, r); }
EXPORT int ixdaLinSetSearchReplaceTable(void *h, const char *path) { setstr(&((Engine *)h)->snrTable, path); return 0; }

EXPORT int ixdaLinInitializeDataFiles(void *h)
{
  Engine *e = h;
  regex_t re;
  e->err[0] = 0;
  if (e->op == OP_REGEX || e->op == OP_SNR) {
    char *table = e->op == OP_REGEX ? e->regexTable : e->snrTable;
    int pairs = e->op == OP_REGEX ? e->nrx : e->nsr;
    if (table && table[0] && pairs) { snprintf(e->err, sizeof e->err, "Both search values and a table file are set"); return ST_BOTH; }
    if (!(table && table[0]) && !pairs) { snprintf(e->err, sizeof e->err, "Search values or a table file are required"); return ST_REQ_FUNC_OR_TABLE; }
    if (table && table[0] && !loadTable(e, table)) return ST_CONFIG;
  }
  if (e->op == OP_REGEX) {
    Pair *p = e->ntrx ? e->trx : e->rx;
    int n = e->ntrx ? e->ntrx : e->nrx;
    for (int i = 0; i < n; i++) {
      if (!rxcompile(&re, p[i].search, e->err, sizeof e->err)) return ST_CUSTOM;
      regfree(&re);
    }
  }
  if (e->op == OP_EXPR) {
    if (!e->transform || !e->transform[0]) { snprintf(e->err, sizeof e->err, "A transform expression is required"); return ST_REQ_EXPR; }
    if (!evaluate(e, e->transform, 1, NULL, NULL, NULL, e->err, sizeof e->err)) return ST_CUSTOM;
  }
  if (e->trigExpr && e->trigExpr[0] && !evaluate(e, e->trigExpr, 1, NULL, NULL, NULL, e->err, sizeof e->err)) return ST_CUSTOM;
  if (e->trigRegex && e->trigRegex[0]) {
    if (!rxcompile(&re, e->trigRegex, e->err, sizeof e->err)) return ST_CUSTOM;
    regfree(&re);
  }
  return ST_NONE;
}

EXPORT const char *ixdaLinGetInitializeErrorString(void *h) { return ((Engine *)h)->err; }
EXPORT const char *ixdaLinGetBuildNumber(void *h) { (void)h; return "1.0.0 (stand-in)"; }
EXPORT const char *ixdaLinGetDatabaseDate(void *h) { (void)h; return ""; }
EXPORT const char *ixdaLinGetDatabaseExpirationDate(void *h) { (void)h; return ""; }
EXPORT const char *ixdaLinGetLicenseExpirationDate(void *h) { (void)h; return ""; }

static void result(Engine *e, char *value, int n)
{
  const char *letters = "?CPAERS";
  free(e->out);
  e->out = value;
  snprintf(e->code, sizeof e->code, "K%c%02d", letters[e->op >= 0 && e->op <= 6 ? e->op : 0], n);
}

EXPORT const char *ixdaLinCleanse(void *h, const char *in)
{
  Engine *e = h;
  char msg[512];
  if (!in) in = "";

  /* Trigger: the operation runs only when the expression is true or the pattern matches. */
  if (e->trigExpr && e->trigExpr[0]) {
    char *t = NULL;
    int isBool = 0, b = 0;
    if (!evaluate(e, e->trigExpr, 0, &t, &isBool, &b, msg, sizeof msg)) { result(e, dupstr(msg), 5); return e->out; }
    free(t);
    if (!isBool || !b) { result(e, dupstr(in), 3); return e->out; }
  }
  else if (e->trigRegex && e->trigRegex[0]) {
    regex_t re;
    if (!rxcompile(&re, e->trigRegex, msg, sizeof msg)) { result(e, dupstr(msg), 5); return e->out; }
    int miss = regexec(&re, in, 0, NULL, 0);
    regfree(&re);
    if (miss) { result(e, dupstr(in), 3); return e->out; }
  }

  if (!in[0] && e->op != OP_EXPR) { result(e, dupstr(""), 4); return e->out; }

  char *out = NULL;
  switch (e->op) {
    case OP_CASE: out = applyCase(e, in); break;
    case OP_PUNCT: out = applyPunct(e, in); break;
    case OP_ABBREV: out = dupstr(in); break;      /* the abbreviation tables are the vendor's */
    case OP_EXPR: {
      int isBool, b;
      if (!evaluate(e, e->transform ? e->transform : "", 0, &out, &isBool, &b, msg, sizeof msg)) { result(e, dupstr(msg), 5); return e->out; }
      if (!out) out = dupstr("");
      break;
    }
    case OP_REGEX: {
      Pair *p = e->ntrx ? e->trx : e->rx;
      int n = e->ntrx ? e->ntrx : e->nrx;
      out = dupstr(in);
      for (int i = 0; i < n; i++) {
        regex_t re;
        if (!rxcompile(&re, p[i].search, msg, sizeof msg)) { free(out); result(e, dupstr(msg), 5); return e->out; }
        char *next = rxreplace(&re, out, p[i].replace);
        regfree(&re);
        free(out);
        out = next;
      }
      break;
    }
    case OP_SNR: {
      Pair *p = e->ntrx ? e->trx : e->sr;
      int n = e->ntrx ? e->ntrx : e->nsr, hits = 0;
      out = dupstr(in);
      for (int i = 0; i < n; i++) {
        char *next = snrApply(e, out, &p[i], &hits);
        free(out);
        out = next;
      }
      break;
    }
    default: out = dupstr(in); break;
  }
  result(e, out, strcmp(out, in) ? 1 : 2);
  return e->out;
}

EXPORT const char *ixdaLinGetResultCode(void *h) { return ((Engine *)h)->code; }

EXPORT const char *ixdaLinGetResultCodeDescription(void *h, const char *code)
{
  Engine *e = h;
  const char *op = "Operation", *what = "Unknown result code";
  if (code && strlen(code) == 4 && code[0] == 'K') {
    switch (code[1]) {
      case 'A': op = "Abbreviation"; break;
      case 'C': op = "Casing"; break;
      case 'E': op = "Expression"; break;
      case 'P': op = "Punctuation"; break;
      case 'R': op = "Regular expression"; break;
      case 'S': op = "Search and replace"; break;
    }
    switch (atoi(code + 2)) {
      case 1: what = "changed the value"; break;
      case 2: what = "left the value unchanged"; break;
      case 3: what = "not run: trigger not met"; break;
      case 4: what = "not run: empty value"; break;
      case 5: what = "error"; break;
    }
    snprintf(e->desc, sizeof e->desc, "%s %s", op, what);
  }
  else snprintf(e->desc, sizeof e->desc, "%s", what);
  return e->desc;
}
