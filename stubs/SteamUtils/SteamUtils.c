/*
 * Stand-in for Steam's runtime (the native SteamUtils.dll that 008's MyGameSteam calls, and the
 * steam_api.dll whose presence turns Steam on in Steam_Memoire). Steam is a sign-in and
 * achievements service whose client cannot run here. This library exports the six functions
 * MyGameSteam declares, with its signatures (Cdecl, bool arguments as one byte, bool results as
 * a 4-byte BOOL), and keeps the achievements it is given: in memory and, once stored, one name
 * per line in steam_achievements.txt in the current folder (the game folder, where steam_api.dll
 * is looked for), which Init reads back as Steam gives back the user's stats.
 * Built with gcc by SteamUtils.targets under the names SteamUtils.dll (found so by Mono) and
 * steam_api.dll.
 */
#include <stdio.h>
#include <string.h>

#define FICHIER "steam_achievements.txt"
#define MAX_ACH 256
#define MAX_NOM 128

static int enabled, initialized, running, pending;
static int nb_ach;
static char achievements[MAX_ACH][MAX_NOM];

static int Trouver(const char *nom)
{
    for (int i = 0; i < nb_ach; i++)
        if (strcmp(achievements[i], nom) == 0)
            return i;
    return -1;
}

static void Ajouter(const char *nom)
{
    if (Trouver(nom) < 0 && nb_ach < MAX_ACH && strlen(nom) < MAX_NOM)
        strcpy(achievements[nb_ach++], nom);
}

/* Writes the achievements set so far (Steam's StoreStats). */
static void Stocker(void)
{
    FILE *f = fopen(FICHIER, "w");
    if (!f)
        return;
    for (int i = 0; i < nb_ach; i++)
        fprintf(f, "%s\n", achievements[i]);
    fclose(f);
    pending = 0;
}

int Enable(unsigned char enable)
{
    enabled = enable;
    return 1;
}

/* Signs in: fails unless enabled; reads back the stats stored before. */
int Init(void)
{
    char ligne[MAX_NOM];
    FILE *f;
    if (!enabled)
        return 0;
    nb_ach = 0;
    if ((f = fopen(FICHIER, "r")) != NULL) {
        while (fgets(ligne, sizeof ligne, f)) {
            ligne[strcspn(ligne, "\r\n")] = 0;
            if (ligne[0])
                Ajouter(ligne);
        }
        fclose(f);
    }
    initialized = 1;
    return 1;
}

void Start(void)
{
    running = initialized;
}

/* Runs the callbacks: achievements set without upload are stored now. */
void Update(void)
{
    if (running && pending)
        Stocker();
}

void Release(void)
{
    if (initialized && pending)
        Stocker();
    initialized = running = 0;
}

void SetAchievement(const char *strAch, unsigned char bUpload)
{
    if (!initialized || !strAch)
        return;
    Ajouter(strAch);
    pending = 1;
    if (bUpload)
        Stocker();
}
