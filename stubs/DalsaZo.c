/*
 * Stand-in for the platform's native PC library "DalsaZo" (sign-in, ownership, stats, popups and
 * billing), which cannot be had here and is not rebuilt. The build compiles it with gcc into
 * libDalsaZo.so beside the test and example binaries. It exports every MelvaTia_* function that
 * MelvaTiaNative imports, keeps its state in memory for the run, queues each answer and delivers
 * it only inside MelvaTia_RunCallback. It answers unpaid: the game is not owned and no purchase is
 * ever paid. DalsaZoStandIn_Push is its own export, for platform notices no request makes.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <uchar.h>
#include <unistd.h>

enum {
    NoError = 0, InvalidConfig = 50, InvalidCallback = 51, InvalidLogLevel = 52, InvalidLogPath = 53,
    InvalidEnv = 54, InvalidParam = 55, CoreNotInitialize = 100, CoreAlreadyInitialize = 101,
    StatsParamInvalid = 250, StatsResponseError = 256, AchievementParamInvalid = 300,
    AchievementResponseError = 306, LeaderboardParamInvalid = 350, PopupParamInvalid = 450,
    PopupSetGameProfileNotCall = 460, CustomLogParamInvalid = 500, BillingParamInvalid = 550,
    BillingNotSetShopKey = 552, BillingResponseError = 559
};
enum { StateNone, StateInitializing, StateComplete };

/* The callback table, in the order of MelvaTiaCallback's fields. */
enum {
    OnError, OnInitializationComplete, OnToken, OnUser, OnOwnership, OnStat, OnSetStat, OnAchievement,
    OnAllAchievement, OnRank, OnAutoPopup, OnManualPopup, OnNewsPopup, OnCouponPopup, OnCommunityPopup,
    OnStashCustomEvent, OnRenewToken, OnOverImmersion, OnShutdown, OnFetchShopCategories,
    OnFetchProducts, OnStartPurchase, OnConfirmPurchase, OnFetchInventory, SlotCount
};

#pragma pack(push, 4)
typedef struct { const char *Env; const char16_t *GameId; int LogLevel; const char *LogPath; } Config;
typedef struct { const char *AccessToken; } Token;
typedef struct { uint64_t MemberNo; const char16_t *Nickname; const char *GameUserId; } User;
typedef struct { unsigned char Ownership; } Ownership;
typedef struct { const char16_t *GameId; const char *StatId; int CurrentValue; uint64_t MemberNo; uint64_t UpdatedAt; } Stat;
typedef struct { int CurrentValue; unsigned char Updated; const char *ErrorMessage; } StatValue;
typedef struct { const char *Id; const char *Type; unsigned char IsAchieved; } Achievement;
typedef struct { unsigned PageIndex, ListCount, TotalCount; } RankPage;
typedef struct { uint64_t MemberNo; const char16_t *Nickname; int Score; unsigned Rank; } Rank;
typedef struct { int PopupId; const char *Url; } Popup;
typedef struct { const char *Name, *Category1, *Category2; float SimpleValue; } CustomEvent;
typedef struct { const char *Name, *Value; } CustomEventParameter;
typedef struct { const char16_t *Message; int Type; } OverImmersion;
typedef struct { int InadvanceTimeInMinutes; const char16_t *Message; int ExposureTimeInSeconds; } Shutdown;
typedef struct { const char *CategoryId, *ParentCategoryId; int DisplayNo; const char16_t *Name; int Depth; } ShopCategory;
typedef struct { int64_t ProductId; const char *CategoryId; const char16_t *Name; } Product;
typedef struct { int64_t ProductId; int Amount; } OrderProduct;
typedef struct { int64_t TransactionMasterNo; unsigned char IsPaid; } Purchase;
typedef struct { int Result; const char *SessionId, *RefSessionId, *Uuid, *ServiceProtocol, *RefSourceType; } TraceHint;
typedef struct { int Result; unsigned char IsPurchased; } PurchaseVerification;
#pragma pack(pop)

/* One queued answer: the callback slot, its payload and the strings the payload points to. */
typedef struct Event {
    int slot, code, count;
    union { Token token; User user; Ownership ownership; Stat stat; StatValue statValue; Achievement achievement;
            RankPage page; CustomEvent custom; OverImmersion overImmersion; Shutdown shutdown; Purchase purchase; } data;
    union { Achievement achievements[64]; Rank ranks[64]; Popup popups[64]; CustomEventParameter parameters[64];
            ShopCategory categories[64]; Product products[64]; } list;
    char pool[4096];
    size_t used;
    struct Event *next;
} Event;

static const uint64_t memberNo = 10001;
static const char16_t nickname[] = u"김민준 Kim";
static const struct { const char *lang, *id; const char16_t *text; } texts[] = {
    { "en", "WELCOME", u"Welcome back" }, { "ko", "WELCOME", u"다시 오신 것을 환영합니다" },
    { "en", "SHOP", u"Shop" }, { "ko", "SHOP", u"상점" },
};
static const struct { const char *id, *type, *stat; int threshold; } achievements[] = {
    { "FIRST_WIN", "normal", "WINS", 1 }, { "TEN_WINS", "normal", "WINS", 10 }, { "HIGH_SCORE", "hidden", "SCORE", 1000 },
};
static const struct { uint64_t memberNo; const char16_t *nickname; int score; } others[] = {
    { 10002, u"Aria", 900 }, { 10003, u"Bram", 700 }, { 10004, u"Chen", 500 }, { 10005, u"Dana", 300 }, { 10006, u"Eli", 100 },
};
static const struct { int id, slot; const char *resourceKey, *url; } popups[] = {
    { 101, OnAutoPopup, "", "https://example.com/popup/101" }, { 102, OnAutoPopup, "", "https://example.com/popup/102" },
    { 201, OnManualPopup, "event", "https://example.com/popup/201" }, { 202, OnManualPopup, "shop", "https://example.com/popup/202" },
    { 301, OnNewsPopup, "", "https://example.com/news/301" }, { 401, OnCouponPopup, "", "https://example.com/coupon/401" },
    { 501, OnCommunityPopup, "", "https://example.com/community/501" },
};
static const ShopCategory categories[] = {
    { "GEMS", NULL, 1, u"보석 Gems", 1 }, { "GEM_PACKS", "GEMS", 1, u"Gem packs", 2 }, { "SKINS", NULL, 2, u"Skins", 1 },
};
static const Product products[] = {
    { 1001, "GEMS", u"100 Gems" }, { 1002, "GEMS", u"550 Gems" }, { 1101, "GEM_PACKS", u"Starter pack" }, { 2001, "SKINS", u"Red armor" },
};

static int state = StateNone;
static void *table[SlotCount];
static Event *head, *tail;
static char16_t gameId[128];
static char token[64], sessionId[32], language[8];
static int tokenSerial, requestSerial;
static char uuid[32], refUuid[32];
static TraceHint trace;
static struct { char id[64]; int value; uint64_t updatedAt; } stats[64];
static int statCount, profileSet, disallowed[64], disallowedCount, shopKeySet, orderCount;
static int64_t orders[256];

#define COUNT(a) ((int)(sizeof(a) / sizeof((a)[0])))
#define BEGIN(name) if (state == StateNone) return request(name, CoreNotInitialize)

/* Records the request as the trace hint and returns its result. */
static int request(const char *name, int result)
{
    strcpy(refUuid, uuid);
    snprintf(uuid, sizeof uuid, "req-%d", ++requestSerial);
    trace = (TraceHint){ result, sessionId, refUuid, uuid, name, "DalsaZo stand-in" };
    return result;
}

static Event *queue(int slot)
{
    Event *e = calloc(1, sizeof *e);
    e->slot = slot;
    if (tail) tail->next = e; else head = e;
    tail = e;
    return e;
}

static int fail(const char *name, int code)
{
    queue(OnError)->code = code;
    return request(name, NoError);
}

/* Copies a caller's string into the event, so that it lives until the answer is delivered. */
static const char *keep(Event *e, const char *s)
{
    size_t n = s ? strlen(s) + 1 : 0;
    if (!s || n > sizeof e->pool - e->used) return s ? "" : NULL;
    char *p = memcpy(e->pool + e->used, s, n);
    e->used += n;
    return p;
}

static void newToken(void)
{
    snprintf(token, sizeof token, "tk-%s-%d-%08x", sessionId, ++tokenSerial, (unsigned)rand());
}

static void queueToken(int slot)
{
    Event *e = queue(slot);
    e->data.token.AccessToken = keep(e, token);
}

static int empty(const char *s) { return !s || !*s; }

static void clear(void)
{
    while (head) { Event *e = head; head = e->next; free(e); }
    tail = NULL;
}

int MelvaTia_Init(const Config *config, void *const *callbacks)
{
    if (state != StateNone) return CoreAlreadyInitialize;
    if (!config) return InvalidConfig;
    int any = 0;
    for (int i = 0; callbacks && i < SlotCount; i++) any |= callbacks[i] != NULL;
    if (!any) return InvalidCallback;
    if (empty(config->Env)) return InvalidEnv;
    if (!config->GameId || !config->GameId[0]) return InvalidConfig;
    if (config->LogLevel < 0) return InvalidLogLevel;
    if (empty(config->LogPath)) return InvalidLogPath;
    int n = 0;
    while (config->GameId[n] && n < COUNT(gameId) - 1) { gameId[n] = config->GameId[n]; n++; }
    gameId[n] = 0;
    memcpy(table, callbacks, sizeof table);
    srand((unsigned)time(NULL) ^ (unsigned)getpid());
    snprintf(sessionId, sizeof sessionId, "ss-%08x", (unsigned)rand());
    newToken();
    strcpy(language, "en");
    state = StateInitializing;
    queue(OnInitializationComplete)->code = StateComplete;
    return NoError;
}

int MelvaTia_UnInit(void)
{
    if (state == StateNone) return CoreNotInitialize;
    clear();
    state = StateNone;
    statCount = profileSet = disallowedCount = shopKeySet = orderCount = 0;
    return NoError;
}

int MelvaTia_GetInitState(void) { return state; }

int MelvaTia_RunCallback(void)
{
    if (state == StateNone) return CoreNotInitialize;
    while (head) {
        Event *e = head;
        head = e->next;
        if (!head) tail = NULL;
        if (e->slot == OnInitializationComplete) state = StateComplete;
        void *f = table[e->slot];
        if (!f) { free(e); continue; }
        switch (e->slot) {
        case OnError: case OnInitializationComplete:
            ((void (*)(int))f)(e->code); break;
        case OnRank: case OnStashCustomEvent:
            ((void (*)(const void *, const void *, int))f)(&e->data, &e->list, e->count); break;
        case OnAllAchievement: case OnAutoPopup: case OnManualPopup: case OnNewsPopup: case OnCouponPopup:
        case OnCommunityPopup: case OnFetchShopCategories: case OnFetchProducts: case OnFetchInventory:
            ((void (*)(const void *, int))f)(&e->list, e->count); break;
        default:
            ((void (*)(const void *))f)(&e->data);
        }
        free(e);
    }
    return NoError;
}

int MelvaTia_GetToken(void)
{
    BEGIN("GetToken");
    queueToken(OnToken);
    return request("GetToken", NoError);
}

int MelvaTia_GetUser(void)
{
    BEGIN("GetUser");
    queue(OnUser)->data.user = (User){ memberNo, nickname, "gu-10001" };
    return request("GetUser", NoError);
}

int MelvaTia_GetOwnership(void)
{
    BEGIN("GetOwnership");
    queue(OnOwnership)->data.ownership.Ownership = 0;
    return request("GetOwnership", NoError);
}

static int findStat(const char *id)
{
    for (int i = 0; i < statCount; i++)
        if (!strcmp(stats[i].id, id)) return i;
    return -1;
}

static int statValue(const char *id)
{
    int i = findStat(id);
    return i < 0 ? 0 : stats[i].value;
}

int MelvaTia_GetStat(const char *statId)
{
    BEGIN("GetStat");
    if (empty(statId)) return request("GetStat", StatsParamInvalid);
    int i = findStat(statId);
    if (i < 0) return fail("GetStat", StatsResponseError);
    Event *e = queue(OnStat);
    e->data.stat = (Stat){ gameId, keep(e, statId), stats[i].value, memberNo, stats[i].updatedAt };
    return request("GetStat", NoError);
}

int MelvaTia_SetStat(const char *statId, int32_t statValue)
{
    BEGIN("SetStat");
    if (empty(statId) || strlen(statId) >= sizeof stats[0].id) return request("SetStat", StatsParamInvalid);
    int i = findStat(statId);
    if (i < 0 && statCount == COUNT(stats)) return fail("SetStat", StatsResponseError);
    int updated = i < 0 || stats[i].value != statValue;
    if (i < 0) strcpy(stats[i = statCount++].id, statId);
    if (updated) { stats[i].value = statValue; stats[i].updatedAt = (uint64_t)time(NULL); }
    queue(OnSetStat)->data.statValue = (StatValue){ statValue, (unsigned char)updated, NULL };
    return request("SetStat", NoError);
}

static Achievement achievement(int i)
{
    return (Achievement){ achievements[i].id, achievements[i].type, statValue(achievements[i].stat) >= achievements[i].threshold };
}

int MelvaTia_GetAchievement(const char *achievementId)
{
    BEGIN("GetAchievement");
    if (empty(achievementId)) return request("GetAchievement", AchievementParamInvalid);
    for (int i = 0; i < COUNT(achievements); i++)
        if (!strcmp(achievements[i].id, achievementId)) {
            queue(OnAchievement)->data.achievement = achievement(i);
            return request("GetAchievement", NoError);
        }
    return fail("GetAchievement", AchievementResponseError);
}

int MelvaTia_GetAllAchievement(void)
{
    BEGIN("GetAllAchievement");
    Event *e = queue(OnAllAchievement);
    for (; e->count < COUNT(achievements); e->count++) e->list.achievements[e->count] = achievement(e->count);
    return request("GetAllAchievement", NoError);
}

int MelvaTia_GetRank(const char *leaderboardId, unsigned pageIndex, unsigned pageSize, unsigned char includeMyRank)
{
    BEGIN("GetRank");
    if (empty(leaderboardId) || pageIndex == 0 || pageSize == 0) return request("GetRank", LeaderboardParamInvalid);
    Rank all[COUNT(others) + 1], mine = { memberNo, nickname, statValue(leaderboardId), 0 };
    int total = 0;
    for (int i = 0; i <= COUNT(others); i++) {
        Rank r = i < COUNT(others) ? (Rank){ others[i].memberNo, others[i].nickname, others[i].score, 0 } : mine;
        int at = total++;
        for (; at > 0 && all[at - 1].Score < r.Score; at--) all[at] = all[at - 1];
        all[at] = r;
    }
    Event *e = queue(OnRank);
    for (int i = 0; i < total; i++) {
        all[i].Rank = (unsigned)i + 1;
        if (all[i].MemberNo == memberNo) mine = all[i];
        if ((unsigned)i / pageSize + 1 == pageIndex) e->list.ranks[e->count++] = all[i];
    }
    if (includeMyRank) e->list.ranks[e->count++] = mine;
    e->data.page = (RankPage){ pageIndex, (unsigned)e->count, (unsigned)total };
    return request("GetRank", NoError);
}

int MelvaTia_SetGameProfile(const char *worldId, int64_t characterNo)
{
    BEGIN("SetGameProfile");
    (void)worldId; (void)characterNo;
    profileSet = 1;
    return request("SetGameProfile", NoError);
}

static int popup(const char *name, int slot, const char *resourceKey)
{
    BEGIN(name);
    if (!profileSet) return request(name, PopupSetGameProfileNotCall);
    if (slot == OnManualPopup && empty(resourceKey)) return request(name, PopupParamInvalid);
    Event *e = queue(slot);
    for (int i = 0; i < COUNT(popups); i++) {
        int shown = popups[i].slot == slot && (slot != OnManualPopup || !strcmp(popups[i].resourceKey, resourceKey));
        for (int j = 0; shown && slot == OnAutoPopup && j < disallowedCount; j++) shown = disallowed[j] != popups[i].id;
        if (shown) e->list.popups[e->count++] = (Popup){ popups[i].id, popups[i].url };
    }
    return request(name, NoError);
}

int MelvaTia_GetAutoPopup(void) { return popup("GetAutoPopup", OnAutoPopup, NULL); }
int MelvaTia_GetManualPopup(const char *resourceKey) { return popup("GetManualPopup", OnManualPopup, resourceKey); }
int MelvaTia_GetNewsPopup(void) { return popup("GetNewsPopup", OnNewsPopup, NULL); }
int MelvaTia_GetCouponPopup(void) { return popup("GetCouponPopup", OnCouponPopup, NULL); }
int MelvaTia_GetCommunityPopup(void) { return popup("GetCommunityPopup", OnCommunityPopup, NULL); }

int MelvaTia_SetPopupDisallowed(int32_t popupId, int32_t days)
{
    BEGIN("SetPopupDisallowed");
    if (days <= 0 || disallowedCount == COUNT(disallowed)) return request("SetPopupDisallowed", PopupParamInvalid);
    disallowed[disallowedCount++] = popupId;
    return request("SetPopupDisallowed", NoError);
}

const char *MelvaTia_GetSDKVersion(void) { return "1.0.0-standin"; }

int MelvaTia_SetLanguage(const char *lang)
{
    BEGIN("SetLanguage");
    for (int i = 0; lang && i < COUNT(texts); i++)
        if (!strcmp(texts[i].lang, lang)) {
            strcpy(language, lang);
            return request("SetLanguage", NoError);
        }
    return request("SetLanguage", InvalidParam);
}

const char16_t *MelvaTia_TranslateLanguage(const char *stringId)
{
    for (int i = 0; state != StateNone && stringId && i < COUNT(texts); i++)
        if (!strcmp(texts[i].lang, language) && !strcmp(texts[i].id, stringId)) return texts[i].text;
    return NULL;
}

int MelvaTia_StashCustomEvent(const char *name, const char *category1, const char *category2, float simpleValue,
                              const CustomEventParameter *parameters, int32_t parametersSize)
{
    BEGIN("StashCustomEvent");
    if (empty(name) || parametersSize < 0 || parametersSize > 64 || (parametersSize && !parameters))
        return request("StashCustomEvent", CustomLogParamInvalid);
    Event *e = queue(OnStashCustomEvent);
    e->data.custom = (CustomEvent){ keep(e, name), keep(e, category1), keep(e, category2), simpleValue };
    for (; e->count < parametersSize; e->count++)
        e->list.parameters[e->count] = (CustomEventParameter){ keep(e, parameters[e->count].Name), keep(e, parameters[e->count].Value) };
    return request("StashCustomEvent", NoError);
}

TraceHint MelvaTia_GetTraceHint(void) { return trace; }

#define SHOP(name) BEGIN(name); if (!shopKeySet) return request(name, BillingNotSetShopKey)

int MelvaTia_IAPInit(const char *shopKey)
{
    BEGIN("IAPInit");
    if (empty(shopKey)) return request("IAPInit", BillingParamInvalid);
    shopKeySet = 1;
    return request("IAPInit", NoError);
}

int MelvaTia_FetchShopCategories(void)
{
    SHOP("FetchShopCategories");
    Event *e = queue(OnFetchShopCategories);
    for (; e->count < COUNT(categories); e->count++) e->list.categories[e->count] = categories[e->count];
    return request("FetchShopCategories", NoError);
}

int MelvaTia_FetchProducts(const char *categoryId, unsigned char isRefresh)
{
    SHOP("FetchProducts");
    (void)isRefresh;
    Event *e = queue(OnFetchProducts);
    for (int i = 0; i < COUNT(products); i++)
        if (categoryId && !strcmp(products[i].CategoryId, categoryId)) e->list.products[e->count++] = products[i];
    return request("FetchProducts", NoError);
}

static int findProduct(const char *categoryId, int64_t productId)
{
    for (int i = 0; i < COUNT(products); i++)
        if (products[i].ProductId == productId && (!categoryId || !strcmp(products[i].CategoryId, categoryId))) return i;
    return -1;
}

int MelvaTia_StartPurchase(const OrderProduct *items, int32_t itemsSize)
{
    SHOP("StartPurchase");
    if (!items || itemsSize <= 0) return request("StartPurchase", BillingParamInvalid);
    for (int i = 0; i < itemsSize; i++)
        if (items[i].Amount <= 0 || findProduct(NULL, items[i].ProductId) < 0) return request("StartPurchase", BillingParamInvalid);
    if (orderCount == COUNT(orders)) return fail("StartPurchase", BillingResponseError);
    orders[orderCount] = 900000 + orderCount + 1;
    queue(OnStartPurchase)->data.purchase = (Purchase){ orders[orderCount++], 0 };
    return request("StartPurchase", NoError);
}

int MelvaTia_ConfirmPurchase(int64_t transactionMasterNo)
{
    SHOP("ConfirmPurchase");
    for (int i = 0; i < orderCount; i++)
        if (orders[i] == transactionMasterNo) {
            queue(OnConfirmPurchase)->data.purchase = (Purchase){ transactionMasterNo, 0 };
            return request("ConfirmPurchase", NoError);
        }
    return fail("ConfirmPurchase", BillingResponseError);
}

PurchaseVerification MelvaTia_VerifyPurchase(const char *categoryId, int64_t productId)
{
    int result = state == StateNone ? CoreNotInitialize : !shopKeySet ? BillingNotSetShopKey
               : empty(categoryId) || findProduct(categoryId, productId) < 0 ? BillingParamInvalid : NoError;
    return (PurchaseVerification){ request("VerifyPurchase", result), 0 };
}

int MelvaTia_FetchInventory(void)
{
    SHOP("FetchInventory");
    /* No payment is ever taken, so the inventory of paid products is empty. */
    queue(OnFetchInventory);
    return request("FetchInventory", NoError);
}

/* The stand-in's own export: queues a platform notice, 0 token renewal, 1 over-immersion, 2 shutdown. */
int DalsaZoStandIn_Push(int notice)
{
    if (state == StateNone) return CoreNotInitialize;
    if (notice == 0) {
        newToken();
        queueToken(OnRenewToken);
    } else if (notice == 1) {
        queue(OnOverImmersion)->data.overImmersion = (OverImmersion){ u"3시간 동안 플레이했습니다", 1 };
    } else if (notice == 2) {
        queue(OnShutdown)->data.shutdown = (Shutdown){ 10, u"점검 예정 Maintenance", 30 };
    } else {
        return InvalidParam;
    }
    return NoError;
}
