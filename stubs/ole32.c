/*
 * Stand-in for the detector's native COM server and for the device behind it, which can't be had
 * here. Built into libole32.so, it exports CoCreateInstance, which Mono calls for `new` on a
 * [ComImport] class, and plays single and multi-segment STEM detectors, their acquisition
 * contexts, segments, segment contexts and connection points as real COM objects, so that every call and event of IomAcquisitionStemRCW crosses COM
 * marshaling. The Stub* exports play what the device does on its own and show a test what the
 * server holds.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef void *const *Vtbl;

#define S_OK 0
#define S_FALSE 1
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define VARIANT_BOOL(b) ((b) ? -1 : 0)

#define IUNKNOWN "00000000-0000-0000-C000-000000000046"
#define ICONNECTIONPOINTCONTAINER "B196B284-BAB4-101A-B69C-00AA00341D07"
#define ICONNECTIONPOINT "B196B286-BAB4-101A-B69C-00AA00341D07"
#define ISTEMDETECTOR "260F8F8D-8032-498B-91E1-D3F4FE0E1896"
#define IMULTISEGMENTSTEMDETECTOR "6D32B3CA-8D6E-45F6-90B6-706A475F7E26"
#define IDETECTOR2 "FFC0E234-B00E-42AF-8079-BC7348B63DC8"
#define DETECTOR2 "0B80D239-A070-4D28-9381-6C35ABC06CFC"
#define ISTEMDETECTORGEOMETRY "F26E93C7-2920-42CB-ACA8-75447444C403"
#define ISTEMDETECTOREVENTS "2D28F1C7-919D-4ECC-90B3-DD573C3B3BD8"
#define IMULTISEGMENTSTEMDETECTOREVENTS "D77E60D7-2CAA-44AF-9897-4536949AC983"
#define RANGEFLOAT "0D28F308-4AE2-407F-8047-08C96CB9154A"
#define IENUMVARIANT "00020404-0000-0000-C000-000000000046"
#define ISTEMDETECTORSEGMENTCOLLECTION "CC79BCD1-C406-48BD-8988-201FBADB8F8B"
#define ISTEMDETECTORCONTEXT "B010C450-8515-4695-8A26-C69B00C96EA5"
#define IMULTISEGMENTSTEMDETECTORCONTEXT "46B64DCA-D71D-4284-B44D-816804FE483E"
#define ISCANNINGDETECTORCONTEXT "E137FA92-4D48-4EB5-97F5-FF6691BD9F96"
#define IPIPELINESOURCE "68965C2F-B35C-4307-B55C-86FB978B1AA7"
#define ISTEMDETECTORSEGMENTCONTEXTCOLLECTION "9246B8E2-9E2C-4715-B80F-E63C9AA6E0C3"
#define ISTEMDETECTORSEGMENTCONTEXT "9BD07AEE-2A73-42BC-B4DA-719DA076D795"
#define ISEGMENTCONTEXT "24CFED74-71ED-4EF4-93B9-77C1C05CD95C"
#define ISTEMDETECTORSEGMENT "1DF98F43-A677-4A76-8D48-65B5627F7807"
#define ISEGMENT "73F3E344-A9CE-40C0-85CB-81B8641820F9"
#define ISTEMDETECTORSEGMENTGEOMETRY "7B3A7695-F5DE-4A4A-BE2F-A78B2DA88487"
#define ISTEMDETECTORSEGMENTEVENTS "357956DF-D1C6-4567-BAEA-6733C8F8DFAC"
#define CLSID_STEMDETECTOR "142058B2-167D-4C48-82B8-F309AB316F01"
#define CLSID_MULTISEGMENTSTEMDETECTOR "E645933C-0BA1-499A-A6D6-8CE58CF9C677"
#define CLSID_STEMDETECTORSEGMENT "54BFDBD6-88DC-48B6-BE21-AB0122D77573"

/* How many segments a multi-segment detector has; collections count from 0. */
#define SEGMENTS 4

/* The insertion states, as IomAcquisitionCoreRCW.DetectorInsertionState numbers them. */
enum { RETRACTED, INSERTING, INSERTED, RETRACTING };

/* Slot n of the vtable of interface pointer p. */
#define SLOT(p, n) ((*(void *const **)(p))[n])

typedef struct Obj Obj;
/* An interface an object answers, and where its vtable pointer sits in the object. */
typedef struct { const char *iid; size_t at; } Answer;
/* Every object starts with its first vtable and its count; it is freed when the count is 0. */
struct Obj { Vtbl vtbl; long refs; const Answer *answers; void (*destroy)(Obj *); };
/* A further vtable inside an object: its IUnknown calls go to the owner. */
typedef struct { Vtbl vtbl; Obj *owner; } Part;

static GUID guid(const char *s)
{
    GUID g;
    sscanf(s, "%8x-%4hx-%4hx-%2hhx%2hhx-%2hhx%2hhx%2hhx%2hhx%2hhx%2hhx", &g.d1, &g.d2, &g.d3,
           &g.d4[0], &g.d4[1], &g.d4[2], &g.d4[3], &g.d4[4], &g.d4[5], &g.d4[6], &g.d4[7]);
    return g;
}

static int is(const GUID *g, const char *s)
{
    GUID t = guid(s);
    return memcmp(g, &t, sizeof t) == 0;
}

static long obj_AddRef(Obj *o) { return __atomic_add_fetch(&o->refs, 1, __ATOMIC_SEQ_CST); }

static long obj_Release(Obj *o)
{
    long n = __atomic_sub_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    if (n == 0) {
        o->destroy(o);
        free(o);
    }
    return n;
}

static HRESULT obj_QueryInterface(Obj *o, const GUID *iid, void **out)
{
    const Answer *a;
    for (a = o->answers; a->iid; a++)
        if (is(iid, a->iid)) {
            *out = (char *)o + a->at;
            obj_AddRef(o);
            return S_OK;
        }
    *out = NULL;
    return E_NOINTERFACE;
}

static HRESULT part_QueryInterface(Part *p, const GUID *iid, void **out) { return obj_QueryInterface(p->owner, iid, out); }
static long part_AddRef(Part *p) { return obj_AddRef(p->owner); }
static long part_Release(Part *p) { return obj_Release(p->owner); }
static HRESULT not_implemented(void) { return E_NOTIMPL; }
static void release(void *unknown) { ((long (*)(void *))SLOT(unknown, 2))(unknown); }
static void add_ref(void *unknown) { ((long (*)(void *))SLOT(unknown, 1))(unknown); }

static void *new_obj(size_t size, Vtbl vtbl, const Answer *answers, void (*destroy)(Obj *))
{
    Obj *o = calloc(1, size);
    o->vtbl = vtbl;
    o->refs = 1;
    o->answers = answers;
    o->destroy = destroy;
    return o;
}

static HRESULT give(Obj *o, void **out)
{
    obj_AddRef(o);
    *out = o;
    return S_OK;
}

static void nothing(Obj *o) { (void)o; }

/* RangeFloat: a closed range that its owner changes in place. */
typedef struct { Obj o; float min, max; } Range;
static HRESULT range_get_Min(Range *r, float *v) { *v = r->min; return S_OK; }
static HRESULT range_get_Max(Range *r, float *v) { *v = r->max; return S_OK; }
static void *const range_vtbl[] = { obj_QueryInterface, obj_AddRef, obj_Release, range_get_Min, range_get_Max };
static const Answer range_answers[] = { { IUNKNOWN, 0 }, { RANGEFLOAT, 0 }, { 0 } };

static Range *new_range(float min, float max)
{
    Range *r = new_obj(sizeof *r, range_vtbl, range_answers, nothing);
    r->min = min;
    r->max = max;
    return r;
}

/* IConnectionPoint: the sinks advised for one source interface, each under its cookie. */
typedef struct { uint32_t cookie; void *sink; } Connection;
typedef struct { Obj o; const char *iid; Connection *connections; int count; uint32_t last; } Point;

static HRESULT point_Advise(Point *p, void *unknown, uint32_t *cookie)
{
    GUID iid = guid(p->iid);
    void *sink;
    HRESULT hr = ((HRESULT (*)(void *, const GUID *, void **))SLOT(unknown, 0))(unknown, &iid, &sink);
    if (hr < 0)
        return hr;
    p->connections = realloc(p->connections, (p->count + 1) * sizeof *p->connections);
    p->connections[p->count].cookie = *cookie = ++p->last;
    p->connections[p->count++].sink = sink;
    return S_OK;
}

static HRESULT point_Unadvise(Point *p, uint32_t cookie)
{
    int i;
    for (i = 0; i < p->count; i++)
        if (p->connections[i].cookie == cookie) {
            void *sink = p->connections[i].sink;
            memmove(p->connections + i, p->connections + i + 1, (--p->count - i) * sizeof *p->connections);
            release(sink);
            return S_OK;
        }
    return CONNECT_E_NOCONNECTION;
}

static void point_destroy(Obj *o)
{
    Point *p = (Point *)o;
    while (p->count)
        release(p->connections[--p->count].sink);
    free(p->connections);
}

static void *const point_vtbl[] = { obj_QueryInterface, obj_AddRef, obj_Release, not_implemented, not_implemented,
                                    point_Advise, point_Unadvise, not_implemented };
static const Answer point_answers[] = { { IUNKNOWN, 0 }, { ICONNECTIONPOINT, 0 }, { 0 } };

static Point *new_point(const char *iid)
{
    Point *p = new_obj(sizeof *p, point_vtbl, point_answers, point_destroy);
    p->iid = iid;
    return p;
}

/* The sinks advised now, each held for the call, so that a handler may unadvise while it runs. */
static void **hold(Point *p, int *n)
{
    void **sinks = malloc((p->count + 1) * sizeof *sinks);
    for (*n = 0; *n < p->count; ++*n)
        add_ref(sinks[*n] = p->connections[*n].sink);
    return sinks;
}

/* Calls method `slot` of every advised sink with one argument. */
#define FIRE(point, slot, type, value)                                                   \
    do {                                                                                 \
        int n_, i_;                                                                      \
        void **s_ = hold(point, &n_);                                                    \
        for (i_ = 0; i_ < n_; i_++) {                                                    \
            ((void (*)(void *, type))SLOT(s_[i_], slot))(s_[i_], value);                 \
            release(s_[i_]);                                                             \
        }                                                                                \
        free(s_);                                                                        \
    } while (0)

/* An object that raises events: IConnectionPointContainer over its one connection point. */
typedef struct { Obj o; Part container; Point *point; } Source;

static HRESULT container_FindConnectionPoint(Part *p, const GUID *iid, void **out)
{
    Source *s = (Source *)p->owner;
    if (!is(iid, s->point->iid)) {
        *out = NULL;
        return CONNECT_E_NOCONNECTION;
    }
    return give(&s->point->o, out);
}

static void *const container_vtbl[] = { part_QueryInterface, part_AddRef, part_Release, not_implemented,
                                        container_FindConnectionPoint };

static void init_part(Part *p, Vtbl vtbl, Obj *owner)
{
    p->vtbl = vtbl;
    p->owner = owner;
}

static void init_source(Source *s, const char *iid)
{
    init_part(&s->container, container_vtbl, &s->o);
    s->point = new_point(iid);
}

/* Keeps a gain or offset as set and, when it changes, calls method `slot` of the sinks. */
static HRESULT set_value(Source *s, double *value, double v, int slot)
{
    if (*value != v) {
        *value = v;
        FIRE(s->point, slot, double, v);
    }
    return S_OK;
}

/* IStemDetectorSegmentCollection and IStemDetectorSegmentContextCollection, which share a layout:
 * items counted from 0, and an IEnumVARIANT over them. */
typedef struct { Part part; int count; Obj **items; } List;
typedef struct { uint16_t vt, reserved[3]; void *value, *more; } VARIANT;
typedef struct { Obj o; List *list; int next; } Enumerator;

static HRESULT enumerator_Next(Enumerator *e, uint32_t wanted, VARIANT *v, uint32_t *fetched)
{
    uint32_t n;
    for (n = 0; n < wanted && e->next < e->list->count; n++) {
        memset(v + n, 0, sizeof *v);
        v[n].vt = 13; /* VT_UNKNOWN */
        give(e->list->items[e->next++], &v[n].value);
    }
    if (fetched)
        *fetched = n;
    return n == wanted ? S_OK : S_FALSE;
}

static void enumerator_destroy(Obj *o) { obj_Release(((Enumerator *)o)->list->part.owner); }
static void *const enumerator_vtbl[] = { obj_QueryInterface, obj_AddRef, obj_Release, enumerator_Next,
                                         not_implemented, not_implemented, not_implemented };
static const Answer enumerator_answers[] = { { IUNKNOWN, 0 }, { IENUMVARIANT, 0 }, { 0 } };

static HRESULT list_GetEnumerator(List *l, void **out)
{
    Enumerator *e = new_obj(sizeof *e, enumerator_vtbl, enumerator_answers, enumerator_destroy);
    obj_AddRef(l->part.owner);
    e->list = l;
    *out = e;
    return S_OK;
}

static HRESULT list_get_Item(List *l, int index, void **out)
{
    if (index < 0 || index >= l->count) {
        *out = NULL;
        return E_INVALIDARG;
    }
    return give(l->items[index], out);
}

static HRESULT list_get_Count(List *l, int *v) { *v = l->count; return S_OK; }
static void *const list_vtbl[] = { part_QueryInterface, part_AddRef, part_Release, list_GetEnumerator,
                                   list_get_Item, list_get_Count };

static void init_list(List *l, Obj *owner, int count, Obj **items)
{
    init_part(&l->part, list_vtbl, owner);
    l->count = count;
    l->items = items;
}

/* A segment: gain and offset kept as set, and a fixed geometry. */
typedef struct {
    Source s;
    Part geometry;
    double gain, offset;
    Range *radius_range, *angle_range;
} Segment;

static HRESULT segment_GetGain(Segment *g, double *v) { *v = g->gain; return S_OK; }
static HRESULT segment_SetGain(Segment *g, double v) { return set_value(&g->s, &g->gain, v, 3); }
static HRESULT segment_GetOffset(Segment *g, double *v) { *v = g->offset; return S_OK; }
static HRESULT segment_SetOffset(Segment *g, double v) { return set_value(&g->s, &g->offset, v, 4); }
static void *const segment_vtbl[] = { obj_QueryInterface, obj_AddRef, obj_Release, segment_GetGain,
                                      segment_SetGain, segment_GetOffset, segment_SetOffset };

static HRESULT segment_get_RadiusRange(Part *p, void **v) { return give(&((Segment *)p->owner)->radius_range->o, v); }
static HRESULT segment_get_AngleRange(Part *p, void **v) { return give(&((Segment *)p->owner)->angle_range->o, v); }
static void *const segment_geometry_vtbl[] = { part_QueryInterface, part_AddRef, part_Release,
                                               segment_get_RadiusRange, segment_get_AngleRange };

static const Answer segment_answers[] = {
    { IUNKNOWN, 0 }, { ISTEMDETECTORSEGMENT, 0 }, { ISEGMENT, 0 },
    { ICONNECTIONPOINTCONTAINER, offsetof(Segment, s.container) },
    { ISTEMDETECTORSEGMENTGEOMETRY, offsetof(Segment, geometry) }, { 0 }
};

static void segment_destroy(Obj *o)
{
    Segment *g = (Segment *)o;
    obj_Release(&g->s.point->o);
    obj_Release(&g->radius_range->o);
    obj_Release(&g->angle_range->o);
}

/* Segment `i` covers the i-th quarter of the azimuth, in degrees. */
static Obj *new_segment(int i)
{
    Segment *g = new_obj(sizeof *g, segment_vtbl, segment_answers, segment_destroy);
    init_source(&g->s, ISTEMDETECTORSEGMENTEVENTS);
    init_part(&g->geometry, segment_geometry_vtbl, &g->s.o);
    g->gain = 1.0;
    g->radius_range = new_range(0.5f, 3.0f);
    g->angle_range = new_range(90.0f * i, 90.0f * (i + 1));
    return &g->s.o;
}

/* The detector: one vtable serves IStemDetector and IMultiSegmentStemDetector. */
typedef struct {
    Source s;
    Part geometry;
    List segments;
    Obj *segment[SEGMENTS];
    int state, enabled, available;
    double gain, offset;
    Range *gain_range, *offset_range, *angle_range, *radius_range;
} Detector;

static void set_state(Detector *d, int state)
{
    if (d->state == state)
        return;
    d->state = state;
    FIRE(d->s.point, 5, int, state);
}

static void set_enabled(Detector *d, int enabled)
{
    if (d->enabled == enabled)
        return;
    d->enabled = enabled;
    FIRE(d->s.point, 4, int, VARIANT_BOOL(enabled));
}

static HRESULT detector_IsRetractable(Detector *d, int16_t *v) { (void)d; *v = VARIANT_BOOL(1); return S_OK; }
static HRESULT detector_GetInsertionState(Detector *d, int *v) { *v = d->state; return S_OK; }
static HRESULT detector_Insert(Detector *d) { set_state(d, INSERTED); return S_OK; }
static HRESULT detector_Retract(Detector *d) { set_state(d, RETRACTED); return S_OK; }

static HRESULT detector_BeginInsert(Detector *d)
{
    if (d->state != INSERTED)
        set_state(d, INSERTING);
    return S_OK;
}

static HRESULT detector_WaitForInsert(Detector *d)
{
    if (d->state == INSERTING)
        set_state(d, INSERTED);
    return S_OK;
}

static HRESULT detector_BeginRetract(Detector *d)
{
    if (d->state != RETRACTED)
        set_state(d, RETRACTING);
    return S_OK;
}

static HRESULT detector_WaitForRetract(Detector *d)
{
    if (d->state == RETRACTING)
        set_state(d, RETRACTED);
    return S_OK;
}

static HRESULT detector_WaitForSettling(Detector *d) { (void)d; return S_OK; }
static HRESULT detector_IsAvailable(Detector *d, int16_t *v) { *v = VARIANT_BOOL(d->available); return S_OK; }
static HRESULT detector_IsEnabled(Detector *d, int16_t *v) { *v = VARIANT_BOOL(d->enabled); return S_OK; }
static HRESULT detector_Enable(Detector *d) { set_enabled(d, 1); return S_OK; }
static HRESULT detector_Disable(Detector *d) { set_enabled(d, 0); return S_OK; }
static HRESULT detector_GetGain(Detector *d, double *v) { *v = d->gain; return S_OK; }
static HRESULT detector_GetGainRange(Detector *d, void **v) { return give(&d->gain_range->o, v); }
static HRESULT detector_GetOffset(Detector *d, double *v) { *v = d->offset; return S_OK; }
static HRESULT detector_GetOffsetRange(Detector *d, void **v) { return give(&d->offset_range->o, v); }
static HRESULT detector_GetCollectionAngleRange(Detector *d, void **v) { return give(&d->angle_range->o, v); }

static HRESULT detector_SetGain(Detector *d, double v) { return set_value(&d->s, &d->gain, v, 6); }
static HRESULT detector_SetOffset(Detector *d, double v) { return set_value(&d->s, &d->offset, v, 7); }
static HRESULT detector_CreateContext(Detector *d, void **out);

static void *const detector_vtbl[] = {
    obj_QueryInterface, obj_AddRef, obj_Release, detector_IsRetractable, detector_GetInsertionState,
    detector_Insert, detector_BeginInsert, detector_WaitForInsert, detector_Retract, detector_BeginRetract,
    detector_WaitForRetract, detector_WaitForSettling, detector_IsAvailable, detector_IsEnabled, detector_Enable,
    detector_Disable, detector_CreateContext, detector_GetGain, detector_SetGain, detector_GetGainRange,
    detector_GetOffset, detector_SetOffset, detector_GetOffsetRange, detector_GetCollectionAngleRange,
    detector_CreateContext,
};

/* IStemDetectorGeometry: the device's fixed shape, in millimetres. */
static HRESULT geometry_get_HoleRadius(Part *p, double *v) { (void)p; *v = 0.5; return S_OK; }
static HRESULT geometry_get_RadiusRange(Part *p, void **v) { return give(&((Detector *)p->owner)->radius_range->o, v); }
static HRESULT geometry_get_DistanceToCrossOver(Part *p, double *v) { (void)p; *v = 120.0; return S_OK; }
static void *const geometry_vtbl[] = { part_QueryInterface, part_AddRef, part_Release, geometry_get_HoleRadius,
                                       geometry_get_RadiusRange, geometry_get_DistanceToCrossOver };

#define DETECTOR_ANSWERS                                                                                   \
    { IUNKNOWN, 0 }, { ISTEMDETECTOR, 0 }, { IDETECTOR2, 0 }, { DETECTOR2, 0 },                            \
    { ICONNECTIONPOINTCONTAINER, offsetof(Detector, s.container) },                                        \
    { ISTEMDETECTORGEOMETRY, offsetof(Detector, geometry) }
static const Answer single_answers[] = { DETECTOR_ANSWERS, { 0 } };
static const Answer multi_answers[] = { DETECTOR_ANSWERS, { IMULTISEGMENTSTEMDETECTOR, 0 },
                                        { ISTEMDETECTORSEGMENTCOLLECTION, offsetof(Detector, segments) }, { 0 } };

static void detector_destroy(Obj *o)
{
    Detector *d = (Detector *)o;
    int i;
    for (i = 0; i < d->segments.count; i++)
        obj_Release(d->segment[i]);
    obj_Release(&d->s.point->o);
    obj_Release(&d->gain_range->o);
    obj_Release(&d->offset_range->o);
    obj_Release(&d->angle_range->o);
    obj_Release(&d->radius_range->o);
}

static Obj *new_detector(int multi)
{
    Detector *d = new_obj(sizeof *d, detector_vtbl, multi ? multi_answers : single_answers, detector_destroy);
    int i;
    init_source(&d->s, multi ? IMULTISEGMENTSTEMDETECTOREVENTS : ISTEMDETECTOREVENTS);
    init_part(&d->geometry, geometry_vtbl, &d->s.o);
    init_list(&d->segments, &d->s.o, multi ? SEGMENTS : 0, d->segment);
    for (i = 0; i < d->segments.count; i++)
        d->segment[i] = new_segment(i);
    d->state = RETRACTED;
    d->enabled = d->available = 1;
    d->gain = 1.0;
    d->gain_range = new_range(0.0f, 10.0f);
    d->offset_range = new_range(-5.0f, 5.0f);
    d->angle_range = new_range(10.0f, 50.0f);
    d->radius_range = new_range(0.5f, 3.0f);
    return &d->s.o;
}

/* A segment context: a segment's switch and polarity in one acquisition. */
typedef struct { Obj o; Obj *segment; int enabled, polarity; } SegmentContext;
static HRESULT segment_context_get_Segment(SegmentContext *c, void **out) { return give(c->segment, out); }
static HRESULT segment_context_get_IsEnabled(SegmentContext *c, int16_t *v) { *v = VARIANT_BOOL(c->enabled); return S_OK; }
static HRESULT segment_context_Enable(SegmentContext *c) { c->enabled = 1; return S_OK; }
static HRESULT segment_context_Disable(SegmentContext *c) { c->enabled = 0; return S_OK; }
static HRESULT segment_context_get_Polarity(SegmentContext *c, int *v) { *v = c->polarity; return S_OK; }
static HRESULT segment_context_put_Polarity(SegmentContext *c, int v) { c->polarity = v; return S_OK; }
static void *const segment_context_vtbl[] = {
    obj_QueryInterface, obj_AddRef, obj_Release, segment_context_get_Segment, segment_context_get_IsEnabled,
    segment_context_Enable, segment_context_Disable, segment_context_get_Polarity, segment_context_put_Polarity,
};
static const Answer segment_context_answers[] = { { IUNKNOWN, 0 }, { ISTEMDETECTORSEGMENTCONTEXT, 0 },
                                                  { ISEGMENTCONTEXT, 0 }, { 0 } };
static void segment_context_destroy(Obj *o) { obj_Release(((SegmentContext *)o)->segment); }

/* An acquisition context: one vtable serves IStemDetectorContext and
 * IMultiSegmentStemDetectorContext. */
typedef struct {
    Obj o;
    List segment_contexts;
    Obj *segment_context[SEGMENTS];
    Detector *detector;
    Obj *output;
    int bit_depth;
} Context;

static HRESULT context_get_Detector(Context *c, void **out) { return give(&c->detector->s.o, out); }
static HRESULT context_get_Output(Context *c, void **out) { return give(c->output, out); }
static HRESULT context_GetBitDepth(Context *c, int *v) { *v = c->bit_depth; return S_OK; }
static HRESULT context_SetBitDepth(Context *c, int v) { c->bit_depth = v; return S_OK; }

static HRESULT context_get_SegmentContexts(Context *c, void **out)
{
    obj_AddRef(&c->o);
    *out = &c->segment_contexts;
    return S_OK;
}

static void *const context_vtbl[] = { obj_QueryInterface, obj_AddRef, obj_Release, context_get_Detector,
                                      context_get_Output, context_GetBitDepth, context_SetBitDepth,
                                      context_get_SegmentContexts };
static const Answer context_answers[] = {
    { IUNKNOWN, 0 }, { ISTEMDETECTORCONTEXT, 0 }, { IMULTISEGMENTSTEMDETECTORCONTEXT, 0 }, { ISCANNINGDETECTORCONTEXT, 0 },
    { ISTEMDETECTORSEGMENTCONTEXTCOLLECTION, offsetof(Context, segment_contexts) }, { 0 }
};

/* The context's Output: a pipeline source with nothing of its own. */
static void *const source_vtbl[] = { obj_QueryInterface, obj_AddRef, obj_Release };
static const Answer source_answers[] = { { IUNKNOWN, 0 }, { IPIPELINESOURCE, 0 }, { 0 } };

static void context_destroy(Obj *o)
{
    Context *c = (Context *)o;
    int i;
    for (i = 0; i < c->segment_contexts.count; i++)
        obj_Release(c->segment_context[i]);
    obj_Release(&c->detector->s.o);
    obj_Release(c->output);
}

/* CreateContext and CreateMultiSegmentContext: a context over every segment of the detector. */
static HRESULT detector_CreateContext(Detector *d, void **out)
{
    Context *c = new_obj(sizeof *c, context_vtbl, context_answers, context_destroy);
    int i;
    init_list(&c->segment_contexts, &c->o, d->segments.count, c->segment_context);
    for (i = 0; i < d->segments.count; i++) {
        SegmentContext *s = new_obj(sizeof *s, segment_context_vtbl, segment_context_answers, segment_context_destroy);
        give(d->segment[i], (void **)&s->segment);
        s->enabled = s->polarity = 1;
        c->segment_context[i] = &s->o;
    }
    give(&d->s.o, (void **)&c->detector);
    c->output = new_obj(sizeof(Obj), source_vtbl, source_answers, nothing);
    c->bit_depth = 8;
    *out = c;
    return S_OK;
}

HRESULT CoCreateInstance(const GUID *clsid, void *outer, unsigned context, const GUID *iid, void **out)
{
    Obj *o;
    HRESULT hr;
    (void)outer;
    (void)context;
    if (is(clsid, CLSID_STEMDETECTOR))
        o = new_detector(0);
    else if (is(clsid, CLSID_MULTISEGMENTSTEMDETECTOR))
        o = new_detector(1);
    else if (is(clsid, CLSID_STEMDETECTORSEGMENT))
        o = new_segment(0);
    else {
        *out = NULL;
        return REGDB_E_CLASSNOTREG;
    }
    hr = obj_QueryInterface(o, iid, out);
    obj_Release(o);
    return hr;
}

/* The device's availability going off or on. Each Stub* export takes the object's IUnknown. */
void StubSetAvailable(Detector *d, int available)
{
    if (d->available == !!available)
        return;
    d->available = !!available;
    FIRE(d->s.point, 3, int, VARIANT_BOOL(available));
}

/* The optics changing the collection-angle range. */
void StubSetCollectionAngleRange(Detector *d, float min, float max)
{
    d->angle_range->min = min;
    d->angle_range->max = max;
    FIRE(d->s.point, 8, void *, d->angle_range);
}

/* How many sinks are advised on the connection point of a detector or segment. */
int StubConnections(Source *s) { return s->point->count; }

/* How many references others hold on that connection point. */
int StubConnectionPointHolds(Source *s) { return (int)s->point->o.refs - 1; }
