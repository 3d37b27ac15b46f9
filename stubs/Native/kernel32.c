/*
 * Stands in for the Windows library kernel32.dll under Mono on Linux: the calls the parts
 * P/Invoke (LoadLibrary, FreeLibrary, GetProcAddress to see whether a vendor library is there,
 * GetTempFileName for a temporary file name).
 *
 * LoadLibrary searches as Mono does for a [DllImport]: the name as given and as lib<name>.so /
 * <name>.so (without ".dll"), first in the folder of this library (bin/, beside the parts), then
 * on the system's library path.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>

#define ERROR_MOD_NOT_FOUND 126
#define ERROR_PROC_NOT_FOUND 127
#define ERROR_PATH_NOT_FOUND 3
#define MAX_PATH_LEN 4096

static void *try_open(const char *dir, const char *name)
{
	char path[MAX_PATH_LEN];
	if (dir == NULL)
		return dlopen(name, RTLD_NOW);
	snprintf(path, sizeof path, "%s/%s", dir, name);
	return access(path, F_OK) == 0 ? dlopen(path, RTLD_NOW) : NULL;
}

/* The folder this library was loaded from. */
static void own_dir(char *dir, size_t size)
{
	Dl_info info;
	char *slash;
	dir[0] = 0;
	if (dladdr((void *)own_dir, &info) && info.dli_fname) {
		snprintf(dir, size, "%s", info.dli_fname);
		slash = strrchr(dir, '/');
		if (slash)
			*slash = 0;
		else
			dir[0] = 0;
	}
}

void *LoadLibraryA(const char *fileName)
{
	char name[MAX_PATH_LEN], stem[MAX_PATH_LEN], dir[MAX_PATH_LEN], candidates[5][MAX_PATH_LEN];
	const char *base;
	char *p;
	size_t len;
	int i, n = 0;
	void *handle = NULL;

	if (fileName == NULL || !*fileName) {
		errno = ERROR_MOD_NOT_FOUND;
		return NULL;
	}
	snprintf(name, sizeof name, "%s", fileName);
	for (p = name; *p; ++p)
		if (*p == '\\')
			*p = '/';
	base = strrchr(name, '/');
	if (base) {
		snprintf(dir, sizeof dir, "%.*s", (int)(base - name), name);
		++base;
	} else {
		own_dir(dir, sizeof dir);
		base = name;
	}
	/* As on Windows, a name without an extension means <name>.dll. */
	snprintf(stem, sizeof stem, "%s", base);
	len = strlen(stem);
	if (len > 4 && strcasecmp(stem + len - 4, ".dll") == 0)
		stem[len - 4] = 0;
	snprintf(candidates[n++], MAX_PATH_LEN, "%s", base);
	snprintf(candidates[n++], MAX_PATH_LEN, "lib%s.so", stem);
	snprintf(candidates[n++], MAX_PATH_LEN, "%s.so", stem);
	snprintf(candidates[n++], MAX_PATH_LEN, "lib%s.so", base);
	snprintf(candidates[n++], MAX_PATH_LEN, "%s.so", base);

	for (i = 0; i < n && !handle; ++i)
		if (dir[0])
			handle = try_open(dir, candidates[i]);
	if (base == name)
		for (i = 0; i < n && !handle; ++i)
			handle = try_open(NULL, candidates[i]);
	if (!handle)
		errno = ERROR_MOD_NOT_FOUND;
	return handle;
}

void *LoadLibrary(const char *fileName)
{
	return LoadLibraryA(fileName);
}

int FreeLibrary(void *module)
{
	return module != NULL && dlclose(module) == 0;
}

void *GetProcAddress(void *module, const char *procName)
{
	void *proc = module ? dlsym(module, procName) : NULL;
	if (!proc)
		errno = ERROR_PROC_NOT_FOUND;
	return proc;
}

/*
 * Names a file <path>/<first 3 letters of prefix><hex number>.TMP. With unique == 0 it picks a
 * number whose file does not exist yet and creates the file (empty), as Windows does; returns
 * the number, or 0 on failure. fileName receives the name (MAX_PATH characters at most).
 */
unsigned int GetTempFileNameA(const char *path, const char *prefix, unsigned int unique, char *fileName)
{
	char dir[MAX_PATH_LEN], *p;
	unsigned int number = unique & 0xFFFF;
	int tries, fd;
	size_t len;

	snprintf(dir, sizeof dir, "%s", path ? path : ".");
	for (p = dir; *p; ++p)
		if (*p == '\\')
			*p = '/';
	len = strlen(dir);
	if (len > 1 && dir[len - 1] == '/')
		dir[len - 1] = 0;
	if (unique != 0) {
		snprintf(fileName, 260, "%s/%.3s%X.TMP", dir, prefix ? prefix : "", number);
		return unique;
	}
	number = (unsigned int)((time(NULL) ^ getpid()) & 0xFFFF);
	for (tries = 0; tries < 0x10000; ++tries) {
		number = (number + 1) & 0xFFFF;
		if (number == 0)
			continue;
		snprintf(fileName, 260, "%s/%.3s%X.TMP", dir, prefix ? prefix : "", number);
		fd = open(fileName, O_CREAT | O_EXCL | O_WRONLY, 0644);
		if (fd >= 0) {
			close(fd);
			return number;
		}
		if (errno != EEXIST) {
			errno = ERROR_PATH_NOT_FOUND;
			fileName[0] = 0;
			return 0;
		}
	}
	fileName[0] = 0;
	return 0;
}

unsigned int GetTempFileName(const char *path, const char *prefix, unsigned int unique, char *fileName)
{
	return GetTempFileNameA(path, prefix, unique, fileName);
}
