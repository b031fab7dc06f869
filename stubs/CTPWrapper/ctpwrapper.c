/* Stands in for CTPWrapper.dll, the C wrapper over the broker's CTP trader and market-data API, and for the
   broker's trading and market-data fronts behind it (which cannot be had here). Built by gcc into
   libCTPWrapper.so beside CTPInterop.dll. It exports what CTPInterop's DllImports declare and answers through
   the callback tables CTPInterop registers, from a worker thread per handle, as a front does: login checked
   against ctpfront.txt (beside the library), settlement confirm, account, instruments, orders (a limit order
   fills when it crosses the instrument's price, else rests; cancel), trades, positions and position detail,
   margin and commission rates, settlement statement; market data logs in, subscribes and pushes depth quotes
   every CTPW_TICK_MS (default 500) ms from a bounded random walk, and resting orders are matched on each tick.
   State is kept in memory per handle. Requests it does not serve return -1. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "ctpfields.h"

#define MAXI 32
#define MAXU 16
#define MAXO 256
#define MAXT 256
#define MAXD 256
#define MAXH 64

typedef void (*Fn0)(void);
typedef void (*FnInt)(int);
typedef void (*FnRsp)(void *, CThostFtdcRspInfoField *, int, int);
typedef void (*FnErr)(CThostFtdcRspInfoField *, int, int);
typedef void (*FnRtn)(void *);
typedef void (*FnErrRtn)(void *, CThostFtdcRspInfoField *);

/* Slots of the trader callback table (CTPTraderSpiCallbackStruct) and the market-data one. */
enum { T_CONNECTED = 0, T_LOGIN = 3, T_LOGOUT = 4, T_ORDERINSERT = 7, T_ORDERACTION = 10, T_CONFIRM = 12,
       T_QRYORDER = 15, T_QRYTRADE = 16, T_QRYPOSITION = 17, T_QRYACCOUNT = 18, T_MARGINRATE = 21,
       T_COMMISSIONRATE = 22, T_QRYINSTRUMENT = 24, T_SETTLEMENTINFO = 26, T_POSITIONDETAIL = 28, T_ERROR = 32,
       T_RTNORDER = 33, T_RTNTRADE = 34, T_ERRRTNINSERT = 35, T_ERRRTNACTION = 36, T_SLOTS = 43 };
enum { M_CONNECTED = 0, M_LOGIN = 3, M_LOGOUT = 4, M_SUB = 6, M_UNSUB = 7, M_DEPTH = 8, M_SLOTS = 9 };

typedef struct { char InstrumentID[31]; } CThostFtdcSpecificInstrumentField;
typedef struct { void *f[T_SLOTS]; } TraderTable;
typedef struct { void *f[M_SLOTS]; } MdTable;

typedef struct {
    char id[31], exchange[9];
    int year, month, mult, volume;
    double tick, base, price, longRatio, shortRatio, openMoney, openVolume, closeMoney, closeVolume, todayMoney, todayVolume;
} Instrument;
typedef struct { char broker[11], user[16], password[41]; double preBalance; } User;

typedef struct Job { int kind, reqId; struct Job *next; char data[1024]; } Job;

typedef struct Api {
    int md, fronts, running, connected, loggedIn, confirmed;
    void *cb[T_SLOTS];
    void (*output)(const char *);
    pthread_t thread;
    pthread_mutex_t qlock;
    pthread_cond_t qcond;
    Job *head, *tail;
    User *user;
    int frontId, sessionId, orderSeq, tradeSeq;
    char confirmDate[9], confirmTime[9];
    double closeProfit, commission;
    CThostFtdcOrderField orders[MAXO]; int norders;
    CThostFtdcTradeField trades[MAXT]; int ntrades;
    CThostFtdcInvestorPositionDetailField details[MAXD]; int ndetails;
    char subs[MAXI][31]; int nsubs;
} Api;

enum { J_CONNECT = 1, J_LOGIN, J_LOGOUT, J_CONFIRM, J_INSERT, J_ACTION, J_QRYORDER, J_QRYTRADE, J_QRYPOSITION,
       J_QRYACCOUNT, J_MARGINRATE, J_COMMISSIONRATE, J_QRYINSTRUMENT, J_SETTLEMENTINFO, J_POSITIONDETAIL, J_MATCH,
       J_SUB, J_UNSUB };

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t g_once = PTHREAD_ONCE_INIT;
static Instrument g_instruments[MAXI]; static int g_ninstruments;
static User g_users[MAXU]; static int g_nusers;
static Api *g_traders[MAXH]; static int g_ntraders;
static int g_sessions;
static unsigned int g_seed = 1;

/* GB2312 texts, as the real front sends them. */
#define MSG_BAD_LOGIN "CTP:\xb2\xbb\xba\xcf\xb7\xa8\xb5\xc4\xb5\xc7\xc2\xbc"
#define MSG_NOT_LOGGED_IN "CTP:\xbb\xb9\xc3\xbb\xd3\xd0\xb5\xc7\xc2\xbc"
#define MSG_BAD_FIELD "CTP:\xb1\xa8\xb5\xa5\xd7\xd6\xb6\xce\xd3\xd0\xce\xf3"
#define MSG_NO_INSTRUMENT "CTP:\xd5\xd2\xb2\xbb\xb5\xbd\xba\xcf\xd4\xbc"
#define MSG_DUPLICATE "CTP:\xb1\xa8\xb5\xa5\xb4\xed\xce\xf3\xa3\xba\xb2\xbb\xd4\xca\xd0\xed\xd6\xd8\xb8\xb4\xb1\xa8\xb5\xa5"
#define MSG_NO_ORDER "CTP:\xb3\xb7\xb5\xa5\xd5\xd2\xb2\xbb\xb5\xbd\xcf\xe0\xd3\xa6\xb1\xa8\xb5\xa5"
#define MSG_FINISHED "CTP:\xb1\xa8\xb5\xa5\xd2\xd1\xc8\xab\xb3\xc9\xbd\xbb\xbb\xf2\xd2\xd1\xb3\xb7\xcf\xfa\xa3\xac\xb2\xbb\xc4\xdc\xd4\xd9\xb3\xb7"
#define MSG_OVER_POSITION "CTP:\xc6\xbd\xb2\xd6\xc1\xbf\xb3\xac\xb9\xfd\xb3\xd6\xb2\xd6\xc1\xbf"
#define MSG_NO_MONEY "CTP:\xd7\xca\xbd\xf0\xb2\xbb\xd7\xe3"
#define MSG_NOT_CONFIRMED "CTP:\xbd\xe1\xcb\xe3\xbd\xe1\xb9\xfb\xce\xb4\xc8\xb7\xc8\xcf"
#define MSG_NO_TRADE "\xce\xb4\xb3\xc9\xbd\xbb"
#define MSG_ALL_TRADED "\xc8\xab\xb2\xbf\xb3\xc9\xbd\xbb"
#define MSG_CANCELED "\xd2\xd1\xb3\xb7\xb5\xa5"

#define COPY(dst, src) snprintf((dst), sizeof(dst), "%s", (src))

static void load(void)
{
    Dl_info info;
    char path[1024], line[512];
    dladdr((void *)load, &info);
    COPY(path, info.dli_fname);
    char *slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof(path) - (slash ? (size_t)(slash + 1 - path) : 0), "ctpfront.txt");
    FILE *f = fopen(path, "r");
    if (!f) { fprintf(stderr, "CTPWrapper stand-in: cannot read %s\n", path); return; }
    while (fgets(line, sizeof line, f)) {
        if (!strncmp(line, "user ", 5) && g_nusers < MAXU) {
            User *u = &g_users[g_nusers];
            if (sscanf(line + 5, "%10s %15s %40s %lf", u->broker, u->user, u->password, &u->preBalance) == 4) g_nusers++;
        } else if (!strncmp(line, "instrument ", 11) && g_ninstruments < MAXI) {
            Instrument *i = &g_instruments[g_ninstruments];
            if (sscanf(line + 11, "%30s %8s %d %d %d %lf %lf %lf %lf %lf %lf %lf %lf %lf %lf", i->id, i->exchange, &i->year,
                       &i->month, &i->mult, &i->tick, &i->base, &i->longRatio, &i->shortRatio, &i->openMoney, &i->openVolume,
                       &i->closeMoney, &i->closeVolume, &i->todayMoney, &i->todayVolume) == 15) {
                i->price = i->base;
                g_ninstruments++;
            }
        }
    }
    fclose(f);
    if (getenv("CTPW_SEED")) g_seed = (unsigned int)atoi(getenv("CTPW_SEED"));
}

static Instrument *instrument(const char *id)
{
    for (int i = 0; i < g_ninstruments; i++)
        if (!strcmp(g_instruments[i].id, id)) return &g_instruments[i];
    return NULL;
}

static void today(char *day, char *clock)
{
    time_t t = time(NULL);
    struct tm tm;
    localtime_r(&t, &tm);
    if (day) strftime(day, 9, "%Y%m%d", &tm);
    if (clock) strftime(clock, 9, "%H:%M:%S", &tm);
}

static CThostFtdcRspInfoField *rsp(CThostFtdcRspInfoField *info, int id, const char *msg)
{
    memset(info, 0, sizeof *info);
    info->ErrorID = id;
    COPY(info->ErrorMsg, msg);
    return info;
}

/* ---- handles, queue and worker ---- */

static void handle(Api *api, Job *job);

static void *worker(void *arg)
{
    Api *api = arg;
    for (;;) {
        pthread_mutex_lock(&api->qlock);
        while (api->running && !api->head) {
            if (api->md && api->loggedIn && api->nsubs) {
                struct timespec ts;
                const char *ms = getenv("CTPW_TICK_MS");
                long tick = ms ? atol(ms) : 500;
                clock_gettime(CLOCK_REALTIME, &ts);
                ts.tv_sec += tick / 1000;
                ts.tv_nsec += (tick % 1000) * 1000000L;
                if (ts.tv_nsec >= 1000000000L) { ts.tv_sec++; ts.tv_nsec -= 1000000000L; }
                if (pthread_cond_timedwait(&api->qcond, &api->qlock, &ts)) break;
            } else {
                pthread_cond_wait(&api->qcond, &api->qlock);
            }
        }
        if (!api->running) { pthread_mutex_unlock(&api->qlock); return NULL; }
        Job *job = api->head;
        if (job) { api->head = job->next; if (!api->head) api->tail = NULL; }
        pthread_mutex_unlock(&api->qlock);
        pthread_mutex_lock(&g_lock);
        handle(api, job);
        pthread_mutex_unlock(&g_lock);
        free(job);
    }
}

static int post(Api *api, int kind, const void *data, size_t size, int reqId)
{
    if (!api || !api->running) return -1;
    Job *job = calloc(1, sizeof(Job));
    job->kind = kind;
    job->reqId = reqId;
    if (data) memcpy(job->data, data, size);
    pthread_mutex_lock(&api->qlock);
    if (api->tail) api->tail->next = job; else api->head = job;
    api->tail = job;
    pthread_cond_signal(&api->qcond);
    pthread_mutex_unlock(&api->qlock);
    return 0;
}

static Api *create(int md)
{
    pthread_once(&g_once, load);
    Api *api = calloc(1, sizeof(Api));
    api->md = md;
    pthread_mutex_init(&api->qlock, NULL);
    pthread_cond_init(&api->qcond, NULL);
    return api;
}

static int init(Api *api)
{
    if (api->running) return 0;
    api->running = 1;
    pthread_create(&api->thread, NULL, worker, api);
    pthread_detach(api->thread);
    if (!api->md) {
        pthread_mutex_lock(&g_lock);
        if (g_ntraders < MAXH) g_traders[g_ntraders++] = api;
        pthread_mutex_unlock(&g_lock);
    }
    return api->fronts ? post(api, J_CONNECT, NULL, 0, 0) : 0;
}

/* Release stops the worker; the handle itself is not freed. */
static void release(Api *api)
{
    if (!api) return;
    pthread_mutex_lock(&api->qlock);
    api->running = 0;
    pthread_cond_signal(&api->qcond);
    pthread_mutex_unlock(&api->qlock);
}

static void *spi(void **table, int n)
{
    void **copy = calloc(n, sizeof(void *));
    memcpy(copy, table, n * sizeof(void *));
    return copy;
}

static void fireRsp(Api *api, int slot, void *data, CThostFtdcRspInfoField *info, int reqId, int last)
{
    if (api->cb[slot]) ((FnRsp)api->cb[slot])(data, info, reqId, last);
}

static void fireRtn(Api *api, int slot, void *data)
{
    if (api->cb[slot]) ((FnRtn)api->cb[slot])(data);
}

/* ---- login ---- */

static void login(Api *api, CThostFtdcReqUserLoginField *req, int reqId, int slot)
{
    CThostFtdcRspUserLoginField out;
    CThostFtdcRspInfoField info;
    User *user = NULL;
    memset(&out, 0, sizeof out);
    for (int i = 0; i < g_nusers; i++)
        if (!strcmp(g_users[i].broker, req->BrokerID) && !strcmp(g_users[i].user, req->UserID) &&
            !strcmp(g_users[i].password, req->Password)) user = &g_users[i];
    if (!user) { fireRsp(api, slot, &out, rsp(&info, 3, MSG_BAD_LOGIN), reqId, 1); return; }
    api->user = user;
    api->loggedIn = 1;
    api->frontId = 1;
    api->sessionId = ++g_sessions;
    today(out.TradingDay, NULL);
    out.FrontID = api->frontId;
    out.SessionID = api->sessionId;
    int maxRef = 0;
    for (int i = 0; i < api->norders; i++)
        if (atoi(api->orders[i].OrderRef) > maxRef) maxRef = atoi(api->orders[i].OrderRef);
    snprintf(out.MaxOrderRef, sizeof out.MaxOrderRef, "%d", maxRef);
    fireRsp(api, slot, &out, rsp(&info, 0, "CTP:\xd5\xfd\xc8\xb7"), reqId, 1);
}

/* ---- account arithmetic ---- */

static int isLong(char direction) { return direction == '0'; }

static double frozenMargin(Api *api, double *commission)
{
    double margin = 0, fee = 0;
    for (int i = 0; i < api->norders; i++) {
        CThostFtdcOrderField *o = &api->orders[i];
        Instrument *ins = instrument(o->InstrumentID);
        if ((o->OrderStatus != '3' && o->OrderStatus != '1') || o->CombOffsetFlag[0] != '0' || !ins) continue;
        double money = o->LimitPrice * o->VolumeTotal * ins->mult;
        margin += money * (isLong(o->Direction) ? ins->longRatio : ins->shortRatio);
        fee += money * ins->openMoney + o->VolumeTotal * ins->openVolume;
    }
    *commission = fee;
    return margin;
}

static double positionProfit(CThostFtdcInvestorPositionDetailField *d)
{
    Instrument *ins = instrument(d->InstrumentID);
    return ins ? (ins->price - d->OpenPrice) * d->Volume * ins->mult * (isLong(d->Direction) ? 1 : -1) : 0;
}

static void account(Api *api, CThostFtdcTradingAccountField *a)
{
    memset(a, 0, sizeof *a);
    COPY(a->BrokerID, api->user->broker);
    COPY(a->AccountID, api->user->user);
    today(a->TradingDay, NULL);
    a->PreBalance = api->user->preBalance;
    a->CloseProfit = api->closeProfit;
    a->Commission = api->commission;
    for (int i = 0; i < api->ndetails; i++) {
        a->CurrMargin += api->details[i].Margin;
        a->PositionProfit += positionProfit(&api->details[i]);
    }
    a->ExchangeMargin = a->CurrMargin;
    a->FrozenMargin = frozenMargin(api, &a->FrozenCommission);
    a->Balance = a->PreBalance + a->CloseProfit + a->PositionProfit - a->Commission;
    a->Available = a->Balance - a->CurrMargin - a->FrozenMargin - a->FrozenCommission;
    a->WithdrawQuota = a->Available > 0 ? a->Available : 0;
}

/* Volume a close order may still take from the positions of the other side. */
static int closable(Api *api, const char *id, char closingDirection)
{
    int volume = 0;
    for (int i = 0; i < api->ndetails; i++)
        if (!strcmp(api->details[i].InstrumentID, id) && api->details[i].Direction != closingDirection)
            volume += api->details[i].Volume;
    for (int i = 0; i < api->norders; i++) {
        CThostFtdcOrderField *o = &api->orders[i];
        if (!strcmp(o->InstrumentID, id) && o->Direction == closingDirection && o->CombOffsetFlag[0] != '0' &&
            (o->OrderStatus == '3' || o->OrderStatus == '1')) volume -= o->VolumeTotal;
    }
    return volume;
}

/* ---- orders and matching ---- */

static void fill(Api *api, CThostFtdcOrderField *o, Instrument *ins)
{
    CThostFtdcTradeField *t = &api->trades[api->ntrades < MAXT ? api->ntrades++ : MAXT - 1];
    int volume = o->VolumeTotal;
    double price = ins->price, money = price * volume * ins->mult;
    memset(t, 0, sizeof *t);
    COPY(t->BrokerID, o->BrokerID);
    COPY(t->InvestorID, o->InvestorID);
    COPY(t->InstrumentID, o->InstrumentID);
    COPY(t->OrderRef, o->OrderRef);
    COPY(t->UserID, o->UserID);
    COPY(t->ExchangeID, o->ExchangeID);
    snprintf(t->TradeID, sizeof t->TradeID, "%12d", ++api->tradeSeq);
    COPY(t->OrderSysID, o->OrderSysID);
    COPY(t->ExchangeInstID, o->InstrumentID);
    COPY(t->OrderLocalID, o->OrderLocalID);
    t->Direction = o->Direction;
    t->TradingRole = '1';
    t->OffsetFlag = o->CombOffsetFlag[0];
    t->HedgeFlag = o->CombHedgeFlag[0];
    t->Price = price;
    t->Volume = volume;
    today(t->TradeDate, t->TradeTime);
    COPY(t->TradingDay, t->TradeDate);
    t->TradeType = '0';
    t->PriceSource = '0';
    t->SequenceNo = api->tradeSeq;
    t->BrokerOrderSeq = o->BrokerOrderSeq;

    if (t->OffsetFlag == '0') {
        CThostFtdcInvestorPositionDetailField *d = &api->details[api->ndetails < MAXD ? api->ndetails++ : MAXD - 1];
        memset(d, 0, sizeof *d);
        COPY(d->InstrumentID, t->InstrumentID);
        COPY(d->BrokerID, t->BrokerID);
        COPY(d->InvestorID, t->InvestorID);
        COPY(d->OpenDate, t->TradeDate);
        COPY(d->TradeID, t->TradeID);
        COPY(d->TradingDay, t->TradingDay);
        COPY(d->ExchangeID, t->ExchangeID);
        d->HedgeFlag = t->HedgeFlag;
        d->Direction = t->Direction;
        d->Volume = volume;
        d->OpenPrice = price;
        d->TradeType = '0';
        d->MarginRateByMoney = isLong(t->Direction) ? ins->longRatio : ins->shortRatio;
        d->Margin = d->ExchMargin = money * d->MarginRateByMoney;
        d->LastSettlementPrice = ins->base;
        d->SettlementPrice = ins->price;
        api->commission += money * ins->openMoney + volume * ins->openVolume;
    } else {
        int left = volume;
        for (int i = 0; i < api->ndetails && left > 0; i++) {
            CThostFtdcInvestorPositionDetailField *d = &api->details[i];
            if (strcmp(d->InstrumentID, t->InstrumentID) || d->Direction == t->Direction || !d->Volume) continue;
            int take = d->Volume < left ? d->Volume : left;
            double profit = (price - d->OpenPrice) * take * ins->mult * (isLong(d->Direction) ? 1 : -1);
            d->Margin = d->ExchMargin = d->Margin * (d->Volume - take) / d->Volume;
            d->Volume -= take;
            d->CloseVolume += take;
            d->CloseAmount += price * take * ins->mult;
            d->CloseProfitByTrade += profit;
            d->CloseProfitByDate += profit;
            api->closeProfit += profit;
            left -= take;
        }
        int closeToday = t->OffsetFlag == '3';
        api->commission += money * (closeToday ? ins->todayMoney : ins->closeMoney) +
                           volume * (closeToday ? ins->todayVolume : ins->closeVolume);
    }

    o->VolumeTraded += volume;
    o->VolumeTotal = 0;
    o->OrderStatus = '0';
    today(NULL, o->UpdateTime);
    COPY(o->StatusMsg, MSG_ALL_TRADED);
    fireRtn(api, T_RTNORDER, o);
    fireRtn(api, T_RTNTRADE, t);
}

static int crosses(CThostFtdcOrderField *o, Instrument *ins)
{
    if (o->OrderPriceType == '1') return 1;
    return isLong(o->Direction) ? o->LimitPrice >= ins->price : o->LimitPrice <= ins->price;
}

static void match(Api *api)
{
    for (int i = 0; i < api->norders; i++) {
        CThostFtdcOrderField *o = &api->orders[i];
        Instrument *ins = instrument(o->InstrumentID);
        if (o->OrderStatus == '3' && ins && crosses(o, ins)) fill(api, o, ins);
    }
}

static int offTick(double price, double tick)
{
    double n = price / tick, whole = (double)(long)(n + 0.5);
    return price <= 0 || n - whole > 1e-6 || whole - n > 1e-6;
}

static void insert(Api *api, CThostFtdcInputOrderField *in, int reqId)
{
    CThostFtdcRspInfoField info;
    Instrument *ins = instrument(in->InstrumentID);
    CThostFtdcTradingAccountField a;
    int error = 0;
    const char *msg = NULL;
    if (!api->confirmed) { error = 42; msg = MSG_NOT_CONFIRMED; }
    else if (!ins) { error = 16; msg = MSG_NO_INSTRUMENT; }
    else if (in->VolumeTotalOriginal <= 0 || (in->OrderPriceType == '2' && offTick(in->LimitPrice, ins->tick))) {
        error = 15; msg = MSG_BAD_FIELD;
    }
    else {
        for (int i = 0; i < api->norders; i++)
            if (api->orders[i].SessionID == api->sessionId && !strcmp(api->orders[i].OrderRef, in->OrderRef)) { error = 22; msg = MSG_DUPLICATE; }
    }
    if (!error && in->CombOffsetFlag[0] != '0' && closable(api, in->InstrumentID, in->Direction) < in->VolumeTotalOriginal) {
        error = 30; msg = MSG_OVER_POSITION;
    }
    if (!error && in->CombOffsetFlag[0] == '0') {
        account(api, &a);
        double price = in->OrderPriceType == '2' ? in->LimitPrice : ins->price, money = price * in->VolumeTotalOriginal * ins->mult;
        double need = money * (isLong(in->Direction) ? ins->longRatio : ins->shortRatio) + money * ins->openMoney +
                      in->VolumeTotalOriginal * ins->openVolume;
        if (need > a.Available) { error = 31; msg = MSG_NO_MONEY; }
    }
    if (error) {
        fireRsp(api, T_ORDERINSERT, in, rsp(&info, error, msg), reqId, 1);
        if (api->cb[T_ERRRTNINSERT]) ((FnErrRtn)api->cb[T_ERRRTNINSERT])(in, &info);
        return;
    }
    if (api->norders >= MAXO) return;
    CThostFtdcOrderField *o = &api->orders[api->norders++];
    memset(o, 0, sizeof *o);
    COPY(o->BrokerID, in->BrokerID);
    COPY(o->InvestorID, in->InvestorID);
    COPY(o->InstrumentID, in->InstrumentID);
    COPY(o->OrderRef, in->OrderRef);
    COPY(o->UserID, in->UserID);
    o->OrderPriceType = in->OrderPriceType;
    o->Direction = in->Direction;
    memcpy(o->CombOffsetFlag, in->CombOffsetFlag, 5);
    memcpy(o->CombHedgeFlag, in->CombHedgeFlag, 5);
    o->LimitPrice = in->LimitPrice;
    o->VolumeTotalOriginal = in->VolumeTotalOriginal;
    o->TimeCondition = in->TimeCondition;
    COPY(o->GTDDate, in->GTDDate);
    o->VolumeCondition = in->VolumeCondition;
    o->MinVolume = in->MinVolume;
    o->ContingentCondition = in->ContingentCondition;
    o->StopPrice = in->StopPrice;
    o->ForceCloseReason = in->ForceCloseReason;
    o->IsAutoSuspend = in->IsAutoSuspend;
    COPY(o->BusinessUnit, in->BusinessUnit);
    o->RequestID = reqId;
    snprintf(o->OrderLocalID, sizeof o->OrderLocalID, "%12d", api->norders);
    COPY(o->ExchangeID, ins->exchange);
    COPY(o->ExchangeInstID, in->InstrumentID);
    o->OrderSubmitStatus = '3';
    today(o->TradingDay, NULL);
    snprintf(o->OrderSysID, sizeof o->OrderSysID, "%12d", ++api->orderSeq);
    o->OrderSource = '0';
    o->OrderStatus = '3';
    o->OrderType = '0';
    o->VolumeTotal = in->VolumeTotalOriginal;
    today(o->InsertDate, o->InsertTime);
    COPY(o->UpdateTime, o->InsertTime);
    o->SequenceNo = api->orderSeq;
    o->FrontID = api->frontId;
    o->SessionID = api->sessionId;
    COPY(o->StatusMsg, MSG_NO_TRADE);
    o->UserForceClose = in->UserForceClose;
    o->BrokerOrderSeq = api->orderSeq;
    fireRtn(api, T_RTNORDER, o);
    if (crosses(o, ins)) fill(api, o, ins);
}

static void action(Api *api, CThostFtdcInputOrderActionField *in, int reqId)
{
    CThostFtdcRspInfoField info;
    CThostFtdcOrderField *o = NULL;
    for (int i = 0; i < api->norders; i++) {
        CThostFtdcOrderField *x = &api->orders[i];
        if ((x->FrontID == in->FrontID && x->SessionID == in->SessionID && !strcmp(x->OrderRef, in->OrderRef)) ||
            (in->OrderSysID[0] && !strcmp(x->ExchangeID, in->ExchangeID) && !strcmp(x->OrderSysID, in->OrderSysID))) o = x;
    }
    if (o && (o->OrderStatus == '3' || o->OrderStatus == '1')) {
        o->OrderStatus = '5';
        o->OrderSubmitStatus = '1';
        today(NULL, o->CancelTime);
        COPY(o->UpdateTime, o->CancelTime);
        COPY(o->StatusMsg, MSG_CANCELED);
        fireRtn(api, T_RTNORDER, o);
        return;
    }
    CThostFtdcOrderActionField out;
    memset(&out, 0, sizeof out);
    COPY(out.BrokerID, in->BrokerID);
    COPY(out.InvestorID, in->InvestorID);
    COPY(out.OrderRef, in->OrderRef);
    out.FrontID = in->FrontID;
    out.SessionID = in->SessionID;
    COPY(out.ExchangeID, in->ExchangeID);
    COPY(out.OrderSysID, in->OrderSysID);
    out.ActionFlag = in->ActionFlag;
    COPY(out.UserID, in->UserID);
    COPY(out.InstrumentID, in->InstrumentID);
    if (o) rsp(&info, 26, MSG_FINISHED); else rsp(&info, 25, MSG_NO_ORDER);
    fireRsp(api, T_ORDERACTION, &out, &info, reqId, 1);
    if (api->cb[T_ERRRTNACTION]) ((FnErrRtn)api->cb[T_ERRRTNACTION])(&out, &info);
}

/* ---- queries ---- */

static void positions(Api *api, int reqId)
{
    CThostFtdcInvestorPositionField rows[MAXD];
    int n = 0;
    for (int i = 0; i < api->ndetails; i++) {
        CThostFtdcInvestorPositionDetailField *d = &api->details[i];
        char posi = isLong(d->Direction) ? '2' : '3';
        CThostFtdcInvestorPositionField *p = NULL;
        for (int k = 0; k < n; k++)
            if (!strcmp(rows[k].InstrumentID, d->InstrumentID) && rows[k].PosiDirection == posi) p = &rows[k];
        if (!p) {
            Instrument *ins = instrument(d->InstrumentID);
            p = &rows[n++];
            memset(p, 0, sizeof *p);
            COPY(p->InstrumentID, d->InstrumentID);
            COPY(p->BrokerID, d->BrokerID);
            COPY(p->InvestorID, d->InvestorID);
            p->PosiDirection = posi;
            p->HedgeFlag = d->HedgeFlag;
            p->PositionDate = '1';
            p->PreSettlementPrice = d->LastSettlementPrice;
            p->SettlementPrice = ins ? ins->price : 0;
            p->MarginRateByMoney = d->MarginRateByMoney;
            COPY(p->TradingDay, d->TradingDay);
            /* pending close orders against this side */
            for (int k = 0; k < api->norders; k++) {
                CThostFtdcOrderField *o = &api->orders[k];
                if (strcmp(o->InstrumentID, d->InstrumentID) || o->CombOffsetFlag[0] == '0' || o->Direction == d->Direction ||
                    (o->OrderStatus != '3' && o->OrderStatus != '1')) continue;
                if (isLong(o->Direction)) p->LongFrozen += o->VolumeTotal; else p->ShortFrozen += o->VolumeTotal;
            }
        }
        Instrument *ins = instrument(d->InstrumentID);
        double cost = d->OpenPrice * d->Volume * (ins ? ins->mult : 1);
        p->Position += d->Volume;
        p->TodayPosition += d->Volume;
        p->OpenVolume += d->Volume + d->CloseVolume;
        p->CloseVolume += d->CloseVolume;
        p->PositionCost += cost;
        p->OpenCost += cost;
        p->UseMargin += d->Margin;
        p->ExchangeMargin += d->ExchMargin;
        p->CloseProfit += d->CloseProfitByTrade;
        p->CloseProfitByDate += d->CloseProfitByDate;
        p->CloseProfitByTrade += d->CloseProfitByTrade;
        p->PositionProfit += positionProfit(d);
    }
    for (int k = 0; k < n; k++) fireRsp(api, T_QRYPOSITION, &rows[k], NULL, reqId, k == n - 1);
    if (!n) fireRsp(api, T_QRYPOSITION, NULL, NULL, reqId, 1);
}

static void details(Api *api, int reqId)
{
    int n = 0, last = -1;
    for (int i = 0; i < api->ndetails; i++) if (api->details[i].Volume) last = i;
    for (int i = 0; i <= last; i++) {
        CThostFtdcInvestorPositionDetailField *d = &api->details[i];
        if (!d->Volume) continue;
        d->PositionProfitByDate = d->PositionProfitByTrade = positionProfit(d);
        fireRsp(api, T_POSITIONDETAIL, d, NULL, reqId, i == last);
        n++;
    }
    if (!n) fireRsp(api, T_POSITIONDETAIL, NULL, NULL, reqId, 1);
}

static void instruments(Api *api, const char *id, int reqId)
{
    CThostFtdcInstrumentField rows[MAXI];
    int n = 0;
    for (int i = 0; i < g_ninstruments; i++) {
        Instrument *ins = &g_instruments[i];
        if (id[0] && strcmp(id, ins->id)) continue;
        CThostFtdcInstrumentField *r = &rows[n++];
        memset(r, 0, sizeof *r);
        COPY(r->InstrumentID, ins->id);
        r->DeliveryYear = ins->year;
        r->DeliveryMonth = ins->month;
        r->VolumeMultiple = ins->mult;
        r->PriceTick = ins->tick;
        r->IsTrading = 1;
        r->LongMarginRatio = ins->longRatio;
        r->ShortMarginRatio = ins->shortRatio;
    }
    for (int k = 0; k < n; k++) fireRsp(api, T_QRYINSTRUMENT, &rows[k], NULL, reqId, k == n - 1);
    if (!n) fireRsp(api, T_QRYINSTRUMENT, NULL, NULL, reqId, 1);
}

static void rates(Api *api, const char *id, int margin, int reqId)
{
    Instrument *ins = instrument(id);
    int slot = margin ? T_MARGINRATE : T_COMMISSIONRATE;
    if (!ins) { fireRsp(api, slot, NULL, NULL, reqId, 1); return; }
    if (margin) {
        CThostFtdcInstrumentMarginRateField r;
        memset(&r, 0, sizeof r);
        COPY(r.InstrumentID, ins->id);
        r.LongMarginRatioByMoney = ins->longRatio;
        r.ShortMarginRatioByMoney = ins->shortRatio;
        fireRsp(api, slot, &r, NULL, reqId, 1);
    } else {
        CThostFtdcInstrumentCommissionRateField r;
        memset(&r, 0, sizeof r);
        COPY(r.InstrumentID, ins->id);
        r.OpenRatioByMoney = ins->openMoney;
        r.OpenRatioByVolume = ins->openVolume;
        r.CloseRatioByMoney = ins->closeMoney;
        r.CloseRatioByVolume = ins->closeVolume;
        r.CloseTodayRatioByMoney = ins->todayMoney;
        r.CloseTodayRatioByVolume = ins->todayVolume;
        fireRsp(api, slot, &r, NULL, reqId, 1);
    }
}

static void settlement(Api *api, int reqId)
{
    CThostFtdcSettlementInfoField s;
    CThostFtdcTradingAccountField a;
    memset(&s, 0, sizeof s);
    account(api, &a);
    today(s.TradingDay, NULL);
    s.SettlementID = 1;
    s.SequenceNo = 1;
    snprintf(s.Content, sizeof s.Content, "Investor %s TradingDay %s PreBalance %.2f CloseProfit %.2f Commission %.2f Balance %.2f Margin %.2f Available %.2f Orders %d Trades %d",
             api->user->user, s.TradingDay, a.PreBalance, a.CloseProfit, a.Commission, a.Balance, a.CurrMargin, a.Available,
             api->norders, api->ntrades);
    fireRsp(api, T_SETTLEMENTINFO, &s, NULL, reqId, 1);
}

/* ---- market data ---- */

static void quote(Api *api, Instrument *ins)
{
    CThostFtdcDepthMarketDataField q;
    int step = (int)(rand_r(&g_seed) % 3) - 1;
    double next = ins->price + step * ins->tick;
    if (next >= ins->base * 0.99 && next <= ins->base * 1.01) ins->price = next;
    ins->volume += 1 + rand_r(&g_seed) % 20;
    memset(&q, 0, sizeof q);
    today(q.TradingDay, q.UpdateTime);
    COPY(q.InstrumentID, ins->id);
    q.LastPrice = ins->price;
    q.Volume = ins->volume;
    q.BidPrice1 = ins->price - ins->tick;
    q.BidVolume1 = 1 + rand_r(&g_seed) % 50;
    q.AskPrice1 = ins->price + ins->tick;
    q.AskVolume1 = 1 + rand_r(&g_seed) % 50;
    fireRtn(api, M_DEPTH, &q);
}

static void tick(Api *api)
{
    for (int i = 0; i < api->nsubs; i++) {
        Instrument *ins = instrument(api->subs[i]);
        if (ins) quote(api, ins);
    }
    for (int i = 0; i < g_ntraders; i++) post(g_traders[i], J_MATCH, NULL, 0, 0);
}

static void subscribe(Api *api, const char *id, int on)
{
    CThostFtdcSpecificInstrumentField s;
    CThostFtdcRspInfoField info;
    int at = -1;
    COPY(s.InstrumentID, id);
    for (int i = 0; i < api->nsubs; i++) if (!strcmp(api->subs[i], id)) at = i;
    if (!instrument(id)) { fireRsp(api, on ? M_SUB : M_UNSUB, &s, rsp(&info, 16, MSG_NO_INSTRUMENT), 0, 1); return; }
    if (on && at < 0 && api->nsubs < MAXI) COPY(api->subs[api->nsubs++], id);
    if (!on && at >= 0) memmove(api->subs[at], api->subs[at + 1], (size_t)(--api->nsubs - at) * 31);
    fireRsp(api, on ? M_SUB : M_UNSUB, &s, rsp(&info, 0, ""), 0, 1);
}

/* ---- dispatch ---- */

static void handle(Api *api, Job *job)
{
    CThostFtdcRspInfoField info;
    if (!job) { tick(api); return; }
    if (job->kind == J_CONNECT) { api->connected = 1; if (api->cb[0]) ((Fn0)api->cb[0])(); return; }
    if (job->kind == J_LOGIN) { login(api, (CThostFtdcReqUserLoginField *)job->data, job->reqId, api->md ? M_LOGIN : T_LOGIN); return; }
    if (job->kind == J_SUB || job->kind == J_UNSUB) { if (api->loggedIn) subscribe(api, job->data, job->kind == J_SUB); return; }
    if (job->kind == J_MATCH) { if (api->loggedIn) match(api); return; }
    if (!api->loggedIn) {
        if (api->cb[T_ERROR]) ((FnErr)api->cb[T_ERROR])(rsp(&info, 6, MSG_NOT_LOGGED_IN), job->reqId, 1);
        return;
    }
    switch (job->kind) {
    case J_LOGOUT: {
        CThostFtdcUserLogoutField *out = (CThostFtdcUserLogoutField *)job->data;
        api->loggedIn = 0;
        fireRsp(api, api->md ? M_LOGOUT : T_LOGOUT, out, rsp(&info, 0, ""), job->reqId, 1);
        break;
    }
    case J_CONFIRM: {
        CThostFtdcSettlementInfoConfirmField *c = (CThostFtdcSettlementInfoConfirmField *)job->data;
        api->confirmed = 1;
        today(api->confirmDate, api->confirmTime);
        COPY(c->ConfirmDate, api->confirmDate);
        COPY(c->ConfirmTime, api->confirmTime);
        fireRsp(api, T_CONFIRM, c, rsp(&info, 0, ""), job->reqId, 1);
        break;
    }
    case J_INSERT: insert(api, (CThostFtdcInputOrderField *)job->data, job->reqId); break;
    case J_ACTION: action(api, (CThostFtdcInputOrderActionField *)job->data, job->reqId); break;
    case J_QRYORDER:
        for (int i = 0; i < api->norders; i++) fireRsp(api, T_QRYORDER, &api->orders[i], NULL, job->reqId, i == api->norders - 1);
        if (!api->norders) fireRsp(api, T_QRYORDER, NULL, NULL, job->reqId, 1);
        break;
    case J_QRYTRADE:
        for (int i = 0; i < api->ntrades; i++) fireRsp(api, T_QRYTRADE, &api->trades[i], NULL, job->reqId, i == api->ntrades - 1);
        if (!api->ntrades) fireRsp(api, T_QRYTRADE, NULL, NULL, job->reqId, 1);
        break;
    case J_QRYPOSITION: positions(api, job->reqId); break;
    case J_POSITIONDETAIL: details(api, job->reqId); break;
    case J_QRYACCOUNT: {
        CThostFtdcTradingAccountField a;
        account(api, &a);
        fireRsp(api, T_QRYACCOUNT, &a, NULL, job->reqId, 1);
        break;
    }
    case J_QRYINSTRUMENT: instruments(api, ((CThostFtdcQryInstrumentField *)job->data)->InstrumentID, job->reqId); break;
    case J_MARGINRATE: rates(api, ((CThostFtdcQryInstrumentMarginRateField *)job->data)->InstrumentID, 1, job->reqId); break;
    case J_COMMISSIONRATE: rates(api, ((CThostFtdcQryInstrumentCommissionRateField *)job->data)->InstrumentID, 0, job->reqId); break;
    case J_SETTLEMENTINFO: settlement(api, job->reqId); break;
    }
}

/* ---- exports: trader ---- */

#define API(h) ((Api *)(h))
#define EXPORT __attribute__((visibility("default")))

EXPORT void *CreateTraderApi(const char *flowPath) { (void)flowPath; return create(0); }
EXPORT void TraderRegisterFront(void *h, const char *address) { (void)address; API(h)->fronts++; }
EXPORT void *CreateTraderSpiClass(TraderTable *table) { return spi(table->f, T_SLOTS); }
EXPORT void TraderRegisterSpi(void *h, void *s) { memcpy(API(h)->cb, s, T_SLOTS * sizeof(void *)); }
EXPORT void SetOutputCallback(void *s, void (*cb)(const char *)) { (void)s; (void)cb; }
EXPORT void TraderSubscribePublicTopic(void *h, int resume) { (void)h; (void)resume; }
EXPORT void TraderSubscribePrivateTopic(void *h, int resume) { (void)h; (void)resume; }
EXPORT int TraderInit(void *h) { return init(API(h)); }
EXPORT int TraderJoin(void *h) { while (API(h)->running) { struct timespec ts = { 0, 50000000 }; nanosleep(&ts, NULL); } return 0; }
EXPORT void TraderRelease(void *h) { release(API(h)); }
EXPORT char *GetTradingDay(void *h) { static char day[9]; (void)h; today(day, NULL); return day; }

#define REQ(name, type, kind) \
    EXPORT int name(void *h, type *req, int reqId) { return post(API(h), kind, req, sizeof(type), reqId); }
REQ(TraderReqUserLogin, CThostFtdcReqUserLoginField, J_LOGIN)
REQ(TraderReqUserLogout, CThostFtdcUserLogoutField, J_LOGOUT)
REQ(TraderReqSettlementInfoConfirm, CThostFtdcSettlementInfoConfirmField, J_CONFIRM)
REQ(TraderReqOrderInsert, CThostFtdcInputOrderField, J_INSERT)
REQ(TraderReqOrderAction, CThostFtdcInputOrderActionField, J_ACTION)
REQ(TraderReqQryOrder, CThostFtdcQryOrderField, J_QRYORDER)
REQ(TraderReqQryTrade, CThostFtdcQryTradeField, J_QRYTRADE)
REQ(TraderReqQryInvestorPosition, CThostFtdcQryInvestorPositionField, J_QRYPOSITION)
REQ(TraderReqQryInvestorPositionDetail, CThostFtdcQryInvestorPositionDetailField, J_POSITIONDETAIL)
REQ(TraderReqQryTradingAccount, CThostFtdcQryTradingAccountField, J_QRYACCOUNT)
REQ(TraderReqQryInstrument, CThostFtdcQryInstrumentField, J_QRYINSTRUMENT)
REQ(TraderReqQryInstrumentMarginRate, CThostFtdcQryInstrumentMarginRateField, J_MARGINRATE)
REQ(TraderReqQryInstrumentCommissionRate, CThostFtdcQryInstrumentCommissionRateField, J_COMMISSIONRATE)
REQ(TraderReqQrySettlementInfo, CThostFtdcQrySettlementInfoField, J_SETTLEMENTINFO)

/* Requests this stand-in does not serve. */
#define NOREQ(name) EXPORT int name(void *h, void *req, int reqId) { (void)h; (void)req; (void)reqId; return -1; }
NOREQ(TraderReqUserPasswordUpdate) NOREQ(TraderReqTradingAccountPasswordUpdate) NOREQ(TraderReqParkedOrderInsert)
NOREQ(TraderReqParkedOrderAction) NOREQ(TraderReqQueryMaxOrderVolume) NOREQ(TraderReqRemoveParkedOrder)
NOREQ(TraderReqRemoveParkedOrderAction) NOREQ(TraderReqQryInvestor) NOREQ(TraderReqQryTradingCode)
NOREQ(TraderReqQryExchange) NOREQ(TraderReqQryDepthMarketData) NOREQ(TraderReqQryTransferBank)
NOREQ(TraderReqQryContractBank) NOREQ(TraderReqQryNotice) NOREQ(TraderReqQrySettlementInfoConfirm)
NOREQ(TraderReqQryInvestorPositionCombineDetail) NOREQ(TraderReqQryParkedOrder) NOREQ(TraderReqQryParkedOrderAction)
NOREQ(TraderReqQryTradingNotice)
EXPORT int TraderReqTransferBankToFuture(void *h, void *head, void *req, int reqId) { (void)h; (void)head; (void)req; (void)reqId; return -1; }
EXPORT int TraderReqTransferFutureToBank(void *h, void *head, void *req, int reqId) { (void)h; (void)head; (void)req; (void)reqId; return -1; }
EXPORT int TraderReqTransferQryBank(void *h, void *head, void *req, int reqId) { (void)h; (void)head; (void)req; (void)reqId; return -1; }
EXPORT int TraderReqTransferQryDetail(void *h, void *head, void *req, int reqId) { (void)h; (void)head; (void)req; (void)reqId; return -1; }

/* ---- exports: market data ---- */

EXPORT void *CreateMarketDataApi(const char *flowPath) { (void)flowPath; return create(1); }
EXPORT void MarketDataRegisterFront(void *h, const char *address) { (void)address; API(h)->fronts++; }
EXPORT void *CreateMarketDataSpiClass(MdTable *table) { return spi(table->f, M_SLOTS); }
EXPORT void MarketDataRegisterSpi(void *h, void *s) { memcpy(API(h)->cb, s, M_SLOTS * sizeof(void *)); }
EXPORT int MarketDataInit(void *h) { return init(API(h)); }
EXPORT int MarketDataJoin(void *h) { return TraderJoin(h); }
EXPORT void MarketDataRelease(void *h) { release(API(h)); }
EXPORT char *MarketDataGetTradingDay(void *h) { return GetTradingDay(h); }
EXPORT int MarketDataReqUserLogin(void *h, CThostFtdcReqUserLoginField *req, int reqId) { return post(API(h), J_LOGIN, req, sizeof *req, reqId); }
EXPORT int MarketDataReqUserLogout(void *h, CThostFtdcUserLogoutField *req, int reqId) { return post(API(h), J_LOGOUT, req, sizeof *req, reqId); }

static void subscribeAll(void *h, char **ids, int n, int kind)
{
    for (int i = 0; i < n; i++) {
        char id[31];
        COPY(id, ids[i]);
        post(API(h), kind, id, sizeof id, 0);
    }
}
EXPORT void MarketDataSubscribeMarketData(void *h, char **ids, int n) { subscribeAll(h, ids, n, J_SUB); }
EXPORT void MarketDataUnSubscribeMarketData(void *h, char **ids, int n) { subscribeAll(h, ids, n, J_UNSUB); }
