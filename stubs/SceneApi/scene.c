// Stand-in for the native scene API (LiNwc*): keeps the scene the exporter builds and writes it as indented text.
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { DATA_NONE, DATA_BOOL, DATA_INT32, DATA_DOUBLE, DATA_LINEAR_DOUBLE, DATA_WSTRING, DATA_NAME, DATA_ENUM };
enum { WRITE_OK, WRITE_BAD_ARGUMENT, WRITE_OPEN_FAILED, WRITE_IO_FAILED };
enum { K_GROUP, K_GEOMETRY, K_PROPERTY, K_NAT64, K_MATERIAL, K_TRANSFORM };
enum { GROUP_LAYER = 1, GROUP_INSERT = 2 };

typedef struct { void **p; int n, cap; } Vec;
typedef struct { int type, i; double d; uint16_t *s; char *internal; } Data;
typedef struct { uint16_t *user; char *internal; Data *data; } Prop;
typedef struct { int n, cap; double *xyz; } Poly;

/* Nodes and attributes share this object: a kind, a reference count and the kind's fields. */
typedef struct {
  int kind, refs, flags;
  uint16_t *name, *class_user;
  char *class_internal;
  Vec attrs;    /* node: attributes */
  Vec kids;     /* group: nodes; property attribute: Prop */
  Poly tris;    /* geometry: 9 coordinates a triangle */
  Vec lines;    /* geometry: Poly per line strip */
  uint64_t value;
  double m[16]; /* material: diffuse 0-2, shininess 3, transparency 4; transform: 4x4 matrix */
} Obj;

typedef struct { Obj *geometry; double v[9]; int nv; Poly *line; } Stream;
typedef struct { int units; double up[3]; Vec nodes; } Scene;

static const struct { const char *name; double meters; } units[] = {
  {"meters", 1}, {"centimeters", 0.01}, {"millimeters", 0.001}, {"feet", 0.3048}, {"inches", 0.0254}};
#define UNIT_COUNT (int)(sizeof units / sizeof units[0])
static const char *type_names[] = {"none", "bool", "int32", "double", "linear", "wstring", "name", "enum"};

static char *exporter_name;
/* Export options read through LiNwcApiGetParameter, by id: 1 export element ids, 3 find missing materials,
   5 export element generic properties (booleans), 8 file units (an enum). */
#define PARAM_COUNT 9
static Data params[PARAM_COUNT] = {[1] = {DATA_BOOL, 1}, [3] = {DATA_BOOL, 1}, [5] = {DATA_BOOL, 1}};

static void push(Vec *v, void *x) {
  if (v->n == v->cap) { v->cap = v->cap ? v->cap * 2 : 8; v->p = realloc(v->p, v->cap * sizeof(void *)); }
  v->p[v->n++] = x;
}

static void add_point(Poly *p, const double *xyz, int count) {
  if (p->n + count > p->cap) { p->cap = (p->n + count) * 2; p->xyz = realloc(p->xyz, p->cap * sizeof(double)); }
  memcpy(p->xyz + p->n, xyz, count * sizeof(double));
  p->n += count;
}

static size_t wlen(const uint16_t *s) { size_t n = 0; while (s && s[n]) n++; return n; }

static uint16_t *wdup(const uint16_t *s) {
  if (!s) return NULL;
  size_t n = (wlen(s) + 1) * sizeof(uint16_t);
  return memcpy(malloc(n), s, n);
}

static char *sdup(const char *s) { return s ? strdup(s) : NULL; }

/* UTF-16 to UTF-8, into a new malloc'd string. */
static char *utf8(const uint16_t *s) {
  size_t n = wlen(s), o = 0;
  char *r = malloc(n * 3 + 1);
  for (size_t i = 0; i < n; i++) {
    uint32_t c = s[i];
    if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
    if (c < 0x80) r[o++] = c;
    else if (c < 0x800) { r[o++] = 0xC0 | c >> 6; r[o++] = 0x80 | (c & 63); }
    else if (c < 0x10000) { r[o++] = 0xE0 | c >> 12; r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
    else { r[o++] = 0xF0 | c >> 18; r[o++] = 0x80 | (c >> 12 & 63); r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
  }
  r[o] = 0;
  return r;
}

static Obj *new_obj(int kind) {
  Obj *o = calloc(1, sizeof(Obj));
  o->kind = kind;
  o->refs = 1;
  return o;
}

static void data_clear(Data *d) {
  free(d->s);
  free(d->internal);
  memset(d, 0, sizeof *d);
}

static void data_copy(Data *to, const Data *from) {
  data_clear(to);
  *to = *from;
  to->s = wdup(from->s);
  to->internal = sdup(from->internal);
}

static void release(Obj *o) {
  if (!o || --o->refs > 0) return;
  for (int i = 0; i < o->attrs.n; i++) release(o->attrs.p[i]);
  for (int i = 0; i < o->kids.n; i++) {
    if (o->kind == K_PROPERTY) {
      Prop *p = o->kids.p[i];
      data_clear(p->data);
      free(p->data); free(p->user); free(p->internal); free(p);
    } else release(o->kids.p[i]);
  }
  for (int i = 0; i < o->lines.n; i++) { free(((Poly *)o->lines.p[i])->xyz); free(o->lines.p[i]); }
  free(o->attrs.p); free(o->kids.p); free(o->lines.p); free(o->tris.xyz);
  free(o->name); free(o->class_user); free(o->class_internal);
  free(o);
}

static Obj *add_ref(Obj *o) { if (o) o->refs++; return o; }

/* ---- data ---- */
Data *LiNwcDataCreate(void) { return calloc(1, sizeof(Data)); }
void LiNwcDataDestroy(Data *d) { if (d) { data_clear(d); free(d); } }
void LiNwcDataSetBoolean(Data *d, int v) { data_clear(d); d->type = DATA_BOOL; d->i = v != 0; }
void LiNwcDataSetInt32(Data *d, int v) { data_clear(d); d->type = DATA_INT32; d->i = v; }
void LiNwcDataSetFloat(Data *d, double v) { data_clear(d); d->type = DATA_DOUBLE; d->d = v; }
void LiNwcDataSetWideString(Data *d, const uint16_t *s) { data_clear(d); d->type = DATA_WSTRING; d->s = wdup(s); }
void LiNwcDataSetNameEnum(Data *d, const uint16_t *user, const char *internal, int value) {
  data_clear(d); d->type = DATA_ENUM; d->s = wdup(user); d->internal = sdup(internal); d->i = value;
}
int LiNwcDataGetBoolean(const Data *d) { return d->i != 0; }
/* An enum: *user and *value get its user name and value; `internal`, when given, must be its internal name.
   Returns 1 on a match, else 0. */
int LiNwcDataGetNameEnum(const Data *d, const char *internal, const uint16_t **user, int *value) {
  if (d->type != DATA_ENUM) return 0;
  if (internal && (!d->internal || strcmp(internal, d->internal))) return 0;
  if (user) *user = d->s;
  if (value) *value = d->i;
  return 1;
}

/* ---- API ---- */
void LiNwcApiErrorInitialiseEx(int flags) { (void)flags; }
void LiNwcApiSetExporterName(const char *name) { free(exporter_name); exporter_name = sdup(name); }
int LiNwcApiInitialise(void) { return 0; }
void LiNwcApiTerminate(void) { free(exporter_name); exporter_name = NULL; }

static Data *param(int id) {
  if (params[8].type == DATA_NONE) LiNwcDataSetNameEnum(&params[8], u"Meters", "meters", 0);
  return id >= 0 && id < PARAM_COUNT ? &params[id] : NULL;
}

/* Copies option `id` into `data`; 1 when the id exists, else 0. */
int LiNwcApiGetParameter(int id, Data *data) {
  if (!param(id) || !data) return 0;
  data_copy(data, param(id));
  return 1;
}

/* The stand-in's own setter (tests): option `id` takes a copy of `data`; 1 when the id exists, else 0. */
int LiNwcApiSetParameter(int id, const Data *data) {
  if (!param(id) || !data) return 0;
  data_copy(param(id), data);
  return 1;
}

/* ---- attributes ---- */
void LiNwcAttributeDestroy(Obj *a) { release(a); }
void LiNwcAttributeSetName(Obj *a, const uint16_t *name) { free(a->name); a->name = wdup(name); }
Obj *LiNwcPropertyAttributeCreate(void) { return new_obj(K_PROPERTY); }
void LiNwcPropertyAttributeAddProperty(Obj *a, const uint16_t *user, const char *internal, const Data *data) {
  Prop *p = calloc(1, sizeof(Prop));
  p->user = wdup(user);
  p->internal = sdup(internal);
  p->data = calloc(1, sizeof(Data));
  data_copy(p->data, data);
  push(&a->kids, p);
}
Obj *LiNwcNat64AttributeCreate(void) { return new_obj(K_NAT64); }
void LiNwcNat64AttributeSetValue(Obj *a, uint64_t v) { a->value = v; }
Obj *LiNwcMaterialCreate(void) { return new_obj(K_MATERIAL); }
void LiNwcMaterialSetDiffuseColor(Obj *a, double r, double g, double b) { a->m[0] = r; a->m[1] = g; a->m[2] = b; }
void LiNwcMaterialSetShininess(Obj *a, double s) { a->m[3] = s; }
void LiNwcMaterialSetTransparency(Obj *a, double t) { a->m[4] = t; }
/* A transform attribute from 16 doubles (a 4x4 matrix as the caller lays it out); `reverses` flags a mirroring. */
Obj *LiNwcTransformCreateAffine(const double *matrix, int reverses) {
  Obj *o = new_obj(K_TRANSFORM);
  memcpy(o->m, matrix, sizeof o->m);
  o->flags = reverses != 0;
  return o;
}

/* ---- nodes ---- */
Obj *LiNwcGroupCreate(void) { return new_obj(K_GROUP); }
Obj *LiNwcGeometryCreate(void) { return new_obj(K_GEOMETRY); }
void LiNwcNodeDestroy(Obj *n) { release(n); }
void LiNwcNodeSetName(Obj *n, const uint16_t *name) { LiNwcAttributeSetName(n, name); }
void LiNwcNodeSetClassName(Obj *n, const uint16_t *user, const char *internal) {
  free(n->class_user); free(n->class_internal);
  n->class_user = wdup(user); n->class_internal = sdup(internal);
}
void LiNwcNodeAddAttribute(Obj *n, Obj *a) { push(&n->attrs, add_ref(a)); }
void LiNwcGroupAddNode(Obj *g, Obj *n) { push(&g->kids, add_ref(n)); }
static void set_flag(Obj *g, int flag, int on) { g->flags = on ? g->flags | flag : g->flags & ~flag; }
void LiNwcGroupSetLayer(Obj *g, int on) { set_flag(g, GROUP_LAYER, on); }
void LiNwcGroupSetInsert(Obj *g, int on) { set_flag(g, GROUP_INSERT, on); }

/* ---- geometry streams: triangle vertices make triangles by threes, line vertices one strip per Begin/End ---- */
Stream *LiNwcGeometryOpenStream(Obj *g) { Stream *s = calloc(1, sizeof(Stream)); s->geometry = g; return s; }
void LiNwcGeometryCloseStream(Obj *g, Stream *s) { (void)g; free(s); }
void LiNwcGeometryStreamBegin(Stream *s, unsigned flags) { (void)flags; s->nv = 0; s->line = NULL; }
void LiNwcGeometryStreamEnd(Stream *s) { s->nv = 0; s->line = NULL; }
void LiNwcGeometryStreamTriangleVertex(Stream *s, double x, double y, double z) {
  s->v[s->nv++] = x; s->v[s->nv++] = y; s->v[s->nv++] = z;
  if (s->nv == 9) { add_point(&s->geometry->tris, s->v, 9); s->nv = 0; }
}
void LiNwcGeometryStreamLineVertex(Stream *s, double x, double y, double z) {
  double v[3] = {x, y, z};
  if (!s->line) { s->line = calloc(1, sizeof(Poly)); push(&s->geometry->lines, s->line); }
  add_point(s->line, v, 3);
}

/* ---- scene ---- */
Scene *LiNwcSceneCreate(void) { Scene *s = calloc(1, sizeof(Scene)); s->up[2] = 1; return s; }
void LiNwcSceneDestroy(Scene *s) {
  if (!s) return;
  for (int i = 0; i < s->nodes.n; i++) release(s->nodes.p[i]);
  free(s->nodes.p); free(s);
}
void LiNwcSceneAddNode(Scene *s, Obj *n) { push(&s->nodes, add_ref(n)); }
void LiNwcSceneSetLinearUnits(Scene *s, int u) { s->units = u; }
void LiNwcSceneSetWorldUpVector(Scene *s, double x, double y, double z) { s->up[0] = x; s->up[1] = y; s->up[2] = z; }
double LiNwcSceneConvertLinearUnit(double value, int from, int to) {
  if (from < 0 || from >= UNIT_COUNT || to < 0 || to >= UNIT_COUNT) return value;
  return value * units[from].meters / units[to].meters;
}

/* ---- writing: one line an item, two spaces of indent a level, strings quoted, numbers %.15g ---- */
static void put_str(FILE *f, const char *s) {
  fputc('"', f);
  for (; s && *s; s++) {
    if (*s == '"' || *s == '\\') fputc('\\', f);
    if (*s == '\n') fputs("\\n", f); else fputc(*s, f);
  }
  fputc('"', f);
}

static void put_wstr(FILE *f, const uint16_t *s) { char *u = utf8(s); put_str(f, u); free(u); }

static void put_nums(FILE *f, const double *v, int n) { for (int i = 0; i < n; i++) fprintf(f, " %.15g", v[i]); }

static void put_class(FILE *f, const Obj *o) {
  if (!o->class_user && !o->class_internal) return;
  fputs(" class ", f); put_wstr(f, o->class_user); fputc(' ', f); put_str(f, o->class_internal);
}

static void put_data(FILE *f, const Data *d) {
  fprintf(f, " %s", d->type >= 0 && d->type <= DATA_ENUM ? type_names[d->type] : "none");
  switch (d->type) {
  case DATA_BOOL: fputs(d->i ? " true" : " false", f); break;
  case DATA_INT32: fprintf(f, " %d", d->i); break;
  case DATA_DOUBLE: fprintf(f, " %.15g", d->d); break;
  case DATA_WSTRING: fputc(' ', f); put_wstr(f, d->s); break;
  case DATA_ENUM: fputc(' ', f); put_wstr(f, d->s); fputc(' ', f); put_str(f, d->internal); fprintf(f, " %d", d->i); break;
  }
}

static void put_obj(FILE *f, const Obj *o, int depth) {
  static const char *kinds[] = {"group", "geometry", "property", "id", "material", "transform"};
  fprintf(f, "%*s%s ", depth * 2, "", kinds[o->kind]);
  put_wstr(f, o->name);
  put_class(f, o);
  switch (o->kind) {
  case K_GROUP:
    if (o->flags & GROUP_LAYER) fputs(" layer", f);
    if (o->flags & GROUP_INSERT) fputs(" insert", f);
    break;
  case K_NAT64: fprintf(f, " %llu", (unsigned long long)o->value); break;
  case K_MATERIAL:
    fputs(" diffuse", f); put_nums(f, o->m, 3);
    fprintf(f, " shininess %.15g transparency %.15g", o->m[3], o->m[4]);
    break;
  case K_TRANSFORM: put_nums(f, o->m, 16); if (o->flags) fputs(" reverses", f); break;
  }
  fputc('\n', f);
  for (int i = 0; i < o->attrs.n; i++) put_obj(f, o->attrs.p[i], depth + 1);
  for (int i = 0; i < o->kids.n; i++) {
    if (o->kind == K_PROPERTY) {
      const Prop *p = o->kids.p[i];
      fprintf(f, "%*sdata ", depth * 2 + 2, ""); put_wstr(f, p->user); fputc(' ', f); put_str(f, p->internal);
      put_data(f, p->data); fputc('\n', f);
    } else put_obj(f, o->kids.p[i], depth + 1);
  }
  for (int i = 0; i + 9 <= o->tris.n; i += 9) {
    fprintf(f, "%*striangle", depth * 2 + 2, ""); put_nums(f, o->tris.xyz + i, 9); fputc('\n', f);
  }
  for (int i = 0; i < o->lines.n; i++) {
    const Poly *p = o->lines.p[i];
    fprintf(f, "%*sline", depth * 2 + 2, ""); put_nums(f, p->xyz, p->n); fputc('\n', f);
  }
}

/* Writes `s` to the file `filename` (UTF-16 path). */
int LiNwcSceneWrite(const Scene *s, const uint16_t *filename) {
  if (!s || !filename || !filename[0]) return WRITE_BAD_ARGUMENT;
  char *path = utf8(filename);
  FILE *f = fopen(path, "w");
  free(path);
  if (!f) return WRITE_OPEN_FAILED;
  fputs("scene\n", f);
  if (exporter_name) { fputs("exporter ", f); put_str(f, exporter_name); fputc('\n', f); }
  fprintf(f, "units %s\nup", s->units >= 0 && s->units < UNIT_COUNT ? units[s->units].name : "unknown");
  put_nums(f, s->up, 3);
  fputc('\n', f);
  for (int i = 0; i < s->nodes.n; i++) put_obj(f, s->nodes.p[i], 0);
  int failed = ferror(f);
  return fclose(f) || failed ? WRITE_IO_FAILED : WRITE_OK;
}

/* The message for a write status, naming `filename` (may be NULL). Valid until the next call. */
const uint16_t *LiNwcSceneGetWriteStatusErrorMessage(int status, const uint16_t *filename) {
  static const char *texts[] = {"The scene was written to", "No scene or no file name was given", "Cannot open for writing:",
                                "Cannot write:"};
  static uint16_t message[1100];
  const char *t = status >= 0 && status <= WRITE_IO_FAILED ? texts[status] : "Unknown write status";
  size_t n = 0;
  while (*t) message[n++] = (unsigned char)*t++;
  if (filename && status != WRITE_BAD_ARGUMENT) {
    message[n++] = ' ';
    for (size_t i = 0; filename[i] && n < sizeof message / 2 - 1; i++) message[n++] = filename[i];
  }
  message[n] = 0;
  return message;
}
