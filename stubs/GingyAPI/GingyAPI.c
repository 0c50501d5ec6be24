/*
 * Stand-in for the fingerprint sensor's GingyAPI.dll, a device that can't be had here. Built as
 * libGingyAPI.so beside EvneRex.exe, where Mono finds it for [DllImport("GingyAPI.dll")]. It holds
 * only the functions the program calls, with the signatures SdkHelper declares.
 *
 * The finger on the sensor is an 8-bit greyscale PGM (P5) file named by the environment variable
 * GINGY_FINGER: Gingy_Open reads it, Gingy_GetImage hands out its pixels, rows top to bottom, and
 * Gingy_Save writes them as a 24-bit BMP.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define GINGY_OK 0
#define GINGY_FAIL -1
#define GINGY_FAIL_OPEN_FILE -4
#define GINGY_NO_DEVICE -19

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint8_t *pixels;
static int32_t width, height;

/* Reads the next number of a PGM header, passing over white space and # comments. */
static int read_number(FILE *f)
{
    int c, n = 0;
    while ((c = fgetc(f)) == '#' || c == ' ' || c == '\t' || c == '\r' || c == '\n')
        if (c == '#')
            while ((c = fgetc(f)) != '\n' && c != EOF)
                ;
    if (c < '0' || c > '9')
        return -1;
    for (; c >= '0' && c <= '9'; c = fgetc(f))
        n = n * 10 + (c - '0');
    return n; /* the single white space after the number is read too */
}

int32_t Gingy_Open(uint8_t device)
{
    const char *name = getenv("GINGY_FINGER");
    FILE *f = name ? fopen(name, "rb") : NULL;
    int32_t ret = GINGY_NO_DEVICE;
    if (f == NULL)
        return GINGY_NO_DEVICE;
    if (fgetc(f) == 'P' && fgetc(f) == '5') {
        int w = read_number(f), h = read_number(f), max = read_number(f);
        uint8_t *data = w > 0 && h > 0 && max > 0 && max < 256 ? malloc((size_t)w * h) : NULL;
        if (data != NULL && fread(data, 1, (size_t)w * h, f) == (size_t)w * h) {
            pthread_mutex_lock(&lock);
            free(pixels);
            pixels = data;
            width = w;
            height = h;
            pthread_mutex_unlock(&lock);
            ret = GINGY_OK;
        } else {
            free(data);
        }
    }
    fclose(f);
    return ret;
}

int32_t Gingy_Close(void) { return GINGY_OK; }

/* 1: a finger is on the sensor. */
int32_t Gingy_StartCap(void) { return 1; }

int32_t Gingy_EndCap(void) { return GINGY_OK; }

int32_t Gingy_EndEnroll(void) { return GINGY_OK; }

int32_t Gingy_Enroll(uint8_t *template_buffer, uint8_t mode) { return GINGY_OK; }

int64_t Gingy_Dimension(uint8_t size, int32_t *w, int32_t *h)
{
    pthread_mutex_lock(&lock);
    *w = width;
    *h = height;
    pthread_mutex_unlock(&lock);
    return GINGY_OK;
}

/* Copies width x height pixels into image. */
int32_t Gingy_GetImage(uint8_t *image)
{
    pthread_mutex_lock(&lock);
    if (pixels != NULL)
        memcpy(image, pixels, (size_t)width * height);
    pthread_mutex_unlock(&lock);
    return GINGY_OK;
}

static void put32(uint8_t *p, uint32_t v)
{
    p[0] = v;
    p[1] = v >> 8;
    p[2] = v >> 16;
    p[3] = v >> 24;
}

/* Writes the picture as a 24-bit BMP at exactly the path given. */
int32_t Gingy_Save(uint8_t size, const char *filename)
{
    uint8_t header[54] = {'B', 'M'};
    int32_t ret = GINGY_OK;
    FILE *f;
    pthread_mutex_lock(&lock);
    if (pixels == NULL) {
        pthread_mutex_unlock(&lock);
        return GINGY_FAIL;
    }
    f = fopen(filename, "wb");
    if (f == NULL) {
        ret = GINGY_FAIL_OPEN_FILE;
    } else {
        uint32_t row = ((uint32_t)width * 3 + 3) & ~3u;
        uint8_t *line = calloc(row, 1);
        put32(header + 2, 54 + row * height);
        put32(header + 10, 54);
        put32(header + 14, 40);
        put32(header + 18, width);
        put32(header + 22, height);
        header[26] = 1;  /* planes */
        header[28] = 24; /* bits per pixel */
        put32(header + 34, row * height);
        fwrite(header, 1, sizeof header, f);
        for (int32_t y = height - 1; y >= 0; y--) { /* BMP rows run bottom to top */
            for (int32_t x = 0; x < width; x++)
                memset(line + x * 3, pixels[(size_t)y * width + x], 3);
            fwrite(line, 1, row, f);
        }
        free(line);
        if (fclose(f) != 0)
            ret = GINGY_FAIL_OPEN_FILE;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}
