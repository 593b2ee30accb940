// Stand-in for the native BaseMaker library that fo.util.BaseMaker calls to export report
// tables. An "Access" base is written as an SQLite database file (the project's stand-in for
// Access databases); a dBase base is a folder holding one dBase III .dbf file per table.
// Calls: Create..., BeginTable, DD_ column definitions, EndTable, then per row BeginInsert,
// DM_ values, EndInsert; Close. After a call fails GetError gives the address of the message.
#include <sqlite3.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <cstdio>
#include <cstring>
#include <cstdint>
#include <string>
#include <vector>
#include <map>

struct Column { std::string name; char type; };

static sqlite3 *g_db = 0;
static std::string g_dbfDir;
static bool g_isDbf = false;
static std::string g_table;
static std::vector<Column> g_cols;
static std::map<std::string, std::string> g_row;
static std::map<std::string, std::vector<Column> > g_tables;
static char *g_err = 0;

// The caller reads the message address through a 32-bit int, so it is kept in a page mapped
// below 2 GB where one can be had.
static void setError(const std::string &msg)
{
    if (!g_err) {
        for (uintptr_t hint = 0x10000000; hint < 0x7fff0000 && !g_err; hint += 0x01000000) {
            void *p = mmap((void *)hint, 4096, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
            if (p == MAP_FAILED) continue;
            if ((uintptr_t)p < 0x7fff0000) g_err = (char *)p; else munmap(p, 4096);
        }
        if (!g_err) return;
    }
    strncpy(g_err, msg.c_str(), 4095);
    g_err[4095] = 0;
}

static int fail(const std::string &msg) { setError(msg); return 0; }

static std::string quote(const std::string &s)
{
    std::string r = "\"";
    for (char c : s) { if (c == '"') r += '"'; r += c; }
    return r + "\"";
}

static std::string dbfPath(const std::string &table) { return g_dbfDir + "/" + table + ".dbf"; }

static int fieldLen(char t) { return t == 'C' ? 254 : 20; }

extern "C" {

int CreateAccessBase(const char *path)
{
    remove(path);
    if (sqlite3_open(path, &g_db) != SQLITE_OK) { g_db = 0; return fail(std::string("cannot create ") + path); }
    g_isDbf = false;
    g_tables.clear();
    return 1;
}

int Create_dBase(const char *path)
{
    mkdir(path, 0777);
    struct stat st;
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode)) return fail(std::string("cannot create folder ") + path);
    g_dbfDir = path;
    g_isDbf = true;
    g_tables.clear();
    return 1;
}

int Close()
{
    if (g_db) sqlite3_close(g_db);
    g_db = 0;
    g_dbfDir.clear();
    return 1;
}

int BeginTable(const char *name)
{
    if (!g_db && g_dbfDir.empty()) return fail("no base created");
    g_table = name;
    g_cols.clear();
    return 1;
}

static int addColumn(const char *name, char type)
{
    Column c; c.name = name; c.type = type;
    g_cols.push_back(c);
    return 1;
}

int DD_String(const char *name) { return addColumn(name, 'C'); }
int DD_Integer(const char *name) { return addColumn(name, 'I'); }
int DD_Double(const char *name) { return addColumn(name, 'D'); }

int EndTable()
{
    g_tables[g_table] = g_cols;
    if (!g_isDbf) {
        std::string sql = "CREATE TABLE " + quote(g_table) + " (";
        for (size_t i = 0; i < g_cols.size(); i++) {
            if (i) sql += ", ";
            sql += quote(g_cols[i].name) + (g_cols[i].type == 'C' ? " TEXT" : g_cols[i].type == 'I' ? " INTEGER" : " REAL");
        }
        sql += ")";
        char *err = 0;
        if (sqlite3_exec(g_db, sql.c_str(), 0, 0, &err) != SQLITE_OK) {
            std::string m = err ? err : "create table failed";
            sqlite3_free(err);
            return fail(m);
        }
        return 1;
    }
    FILE *f = fopen(dbfPath(g_table).c_str(), "wb");
    if (!f) return fail("cannot write " + dbfPath(g_table));
    unsigned char h[32] = {0};
    int recLen = 1;
    for (auto &c : g_cols) recLen += fieldLen(c.type);
    unsigned short hdrLen = (unsigned short)(32 + 32 * g_cols.size() + 1);
    h[0] = 0x03; h[1] = 126; h[2] = 1; h[3] = 1;
    memcpy(h + 8, &hdrLen, 2);
    unsigned short rl = (unsigned short)recLen;
    memcpy(h + 10, &rl, 2);
    fwrite(h, 1, 32, f);
    for (auto &c : g_cols) {
        unsigned char d[32] = {0};
        strncpy((char *)d, c.name.c_str(), 10);
        d[11] = c.type == 'C' ? 'C' : 'N';
        d[16] = (unsigned char)fieldLen(c.type);
        d[17] = c.type == 'D' ? 6 : 0;
        fwrite(d, 1, 32, f);
    }
    fputc(0x0D, f);
    fputc(0x1A, f);
    fclose(f);
    return 1;
}

int BeginInsert(const char *name)
{
    if (!g_tables.count(name)) return fail(std::string("no table ") + name);
    g_table = name;
    g_row.clear();
    return 1;
}

int DM_String(const char *col, const char *val) { g_row[col] = val ? val : ""; return 1; }

int DM_Integer(const char *col, int val) { g_row[col] = std::to_string(val); return 1; }

int DM_Double(const char *col, double val)
{
    char b[64];
    snprintf(b, sizeof b, "%.6f", val);
    g_row[col] = b;
    return 1;
}

int EndInsert()
{
    std::vector<Column> &cols = g_tables[g_table];
    if (!g_isDbf) {
        std::string sql = "INSERT INTO " + quote(g_table) + " VALUES (";
        for (size_t i = 0; i < cols.size(); i++) sql += i ? ", ?" : "?";
        sql += ")";
        sqlite3_stmt *st = 0;
        if (sqlite3_prepare_v2(g_db, sql.c_str(), -1, &st, 0) != SQLITE_OK) return fail(sqlite3_errmsg(g_db));
        for (size_t i = 0; i < cols.size(); i++) {
            auto it = g_row.find(cols[i].name);
            if (it == g_row.end()) sqlite3_bind_null(st, (int)i + 1);
            else if (cols[i].type == 'I') sqlite3_bind_int64(st, (int)i + 1, atoll(it->second.c_str()));
            else if (cols[i].type == 'D') sqlite3_bind_double(st, (int)i + 1, atof(it->second.c_str()));
            else sqlite3_bind_text(st, (int)i + 1, it->second.c_str(), -1, SQLITE_TRANSIENT);
        }
        int rc = sqlite3_step(st);
        sqlite3_finalize(st);
        return rc == SQLITE_DONE ? 1 : fail(sqlite3_errmsg(g_db));
    }
    FILE *f = fopen(dbfPath(g_table).c_str(), "r+b");
    if (!f) return fail("cannot write " + dbfPath(g_table));
    unsigned int count;
    fseek(f, 4, SEEK_SET);
    fread(&count, 4, 1, f);
    fseek(f, -1, SEEK_END);
    fputc(' ', f);
    for (auto &c : cols) {
        int len = fieldLen(c.type);
        std::string v = g_row.count(c.name) ? g_row[c.name] : "";
        if ((int)v.size() > len) v.resize(len);
        std::string pad(len - v.size(), ' ');
        v = c.type == 'C' ? v + pad : pad + v;
        fwrite(v.data(), 1, len, f);
    }
    fputc(0x1A, f);
    count++;
    fseek(f, 4, SEEK_SET);
    fwrite(&count, 4, 1, f);
    fclose(f);
    return 1;
}

int GetError()
{
    return (int)(intptr_t)g_err;
}

}
