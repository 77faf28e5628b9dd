/* Stand-in for the native API and the devices: devices.txt or a TCP server lists them. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <netdb.h>

static char lines[64][256]; /* the last enumeration's */

char *GetApiVersion(void) {
	return strdup("CalviLiaApi stand-in 1.0, " __DATE__ " " __TIME__);
}

char *GetUsbBaseVersion(void) {
	return strdup("none: devices.txt stands in");
}

/* Keeps the lines of the id, or all for id 0. */
static int keep(FILE *file, unsigned interfaceId) {
	unsigned type;
	int count = 0;
	if (!file)
		return -1;
	while (count < 64 && fgets(lines[count], 256, file))
		count += sscanf(lines[count], "%u", &type) == 1 && (!interfaceId || type == interfaceId);
	fclose(file);
	return count;
}

int BeginEnumerate(unsigned interfaceId) {
	return keep(fopen("devices.txt", "r"), interfaceId);
}

int BeginEnumerateNetwork(const char *hostname, int port, unsigned interfaceId) {
	struct addrinfo *addresses, *address;
	char service[16];
	int s = -1;
	sprintf(service, "%d", port);
	if (getaddrinfo(hostname, service, 0, &addresses))
		return -1;
	for (address = addresses; address && s < 0; address = address->ai_next)
		if (connect(s = socket(address->ai_family, SOCK_STREAM, 0), address->ai_addr, address->ai_addrlen))
			s = (close(s), -1);
	freeaddrinfo(addresses);
	return keep(fdopen(s, "r"), interfaceId);
}

char *GetIdentifier(int index, unsigned *interfaceId, char **productName) {
	char *identifier = calloc(1, 256);
	free(*productName);
	*productName = calloc(1, 256);
	sscanf(lines[index], "%u %s %[^\r\n]", interfaceId, identifier, *productName);
	return identifier;
}
