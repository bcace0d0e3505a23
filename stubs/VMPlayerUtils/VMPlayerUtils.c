/*
 * Stand-in for the native voicemail player VMPlayerUtils.dll (a sound device that is not here).
 * It keeps what PlayerDll hands it: the opened message buffer, the play state and the position,
 * which runs on with the clock while playing and ends at the length of the WAV data. No sound is
 * made and no window message is posted to the handle given to Create.
 * Built by FrontAssistant/FrontAssistant.csproj as libVMPlayerUtils.so; FrontAssistant.exe.config maps the DLL name.
 */
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_PLAYERS 64

typedef struct {
	int used, open, playing;
	unsigned char *buffer;
	int size;
	long long position, length;	/* milliseconds */
	long long started;		/* clock when play began, ms */
} Player;

static Player players[MAX_PLAYERS];

static long long now_ms(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static Player *get(int id)
{
	return (id >= 0 && id < MAX_PLAYERS && players[id].used) ? &players[id] : NULL;
}

static unsigned int le32(const unsigned char *p)
{
	return p[0] | (p[1] << 8) | (p[2] << 16) | ((unsigned int)p[3] << 24);
}

/* Length of a RIFF/WAVE buffer in ms: data bytes over the byte rate of the fmt chunk. */
static long long wav_length(const unsigned char *b, int size)
{
	unsigned int rate = 0;
	int pos = 12;
	if (size < 12 || memcmp(b, "RIFF", 4) || memcmp(b + 8, "WAVE", 4))
		return 0;
	while (pos + 8 <= size) {
		unsigned int len = le32(b + pos + 4);
		if (!memcmp(b + pos, "fmt ", 4) && pos + 16 <= size)
			rate = le32(b + pos + 16);
		else if (!memcmp(b + pos, "data", 4))
			return rate ? (long long)len * 1000 / rate : 0;
		pos += 8 + len + (len & 1);
	}
	return 0;
}

/* Brings the position up to date; playing stops at the end of the message. */
static void update(Player *p)
{
	if (!p->playing)
		return;
	long long t = now_ms();
	p->position += t - p->started;
	p->started = t;
	if (p->position >= p->length) {
		p->position = p->length;
		p->playing = 0;
	}
}

int Create(void *hExchange)
{
	for (int i = 0; i < MAX_PLAYERS; i++)
		if (!players[i].used) {
			memset(&players[i], 0, sizeof(Player));
			players[i].used = 1;
			return i;
		}
	return -1;
}

int Close(int id)
{
	Player *p = get(id);
	if (!p || !p->open)
		return 0;
	free(p->buffer);
	p->buffer = NULL;
	p->open = p->playing = 0;
	p->size = 0;
	p->position = p->length = 0;
	return 1;
}

void Destroy(int id)
{
	if (get(id)) {
		Close(id);
		players[id].used = 0;
	}
}

void OpenWithBuffer(int id, int devId, const unsigned char *buffer, int size)
{
	Player *p = get(id);
	if (!p || !buffer || size <= 0)
		return;
	Close(id);
	p->buffer = malloc(size);
	memcpy(p->buffer, buffer, size);
	p->size = size;
	p->length = wav_length(p->buffer, size);
	p->open = 1;
}

/* Messages by URL need a server to fetch them from; the stand-in opens nothing. */
void Open(int id, int devId, const char *url, const char *user)
{
}

int IsOpen(int id)
{
	Player *p = get(id);
	return p && p->open;
}

int IsPlaying(int id)
{
	Player *p = get(id);
	if (!p)
		return 0;
	update(p);
	return p->playing;
}

void Play(int id)
{
	Player *p = get(id);
	if (!p || !p->open || p->playing)
		return;
	if (p->position >= p->length)
		p->position = 0;
	p->playing = p->length > 0;
	p->started = now_ms();
}

void Stop(int id)
{
	Player *p = get(id);
	if (!p)
		return;
	p->playing = 0;
	p->position = 0;
}

void Pause(int id)
{
	Player *p = get(id);
	if (!p)
		return;
	update(p);
	p->playing = 0;
}

void Rewind(int id, int ms)
{
	Player *p = get(id);
	if (!p)
		return;
	update(p);
	p->position = p->position > ms ? p->position - ms : 0;
}

void FF(int id, int ms)
{
	Player *p = get(id);
	if (!p)
		return;
	update(p);
	p->position = p->position + ms < p->length ? p->position + ms : p->length;
}
