/* Stand-in for the native code that the DLL links: the C runtime's exit, pointer encoding and
 * allocator, the position copy and the geometry and board library's lists. The C functions that
 * glibc has (isspace, tolower, fclose, strcmp, fputs, ...) resolve through this library from libc. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>
#include <time.h>
#include <unistd.h>

/* The base address of this library: the module's instance handle. */
void *ImageBase(void)
{
	Dl_info info;
	dladdr((void *)ImageBase, &info);
	return info.dli_fbase;
}

void _cexit(void)
{
	fflush(NULL);
}

static uintptr_t cookie;

/* The native start's initializer: chooses the secret for the pointer encoding once per process. */
void __security_init_cookie(void)
{
	if (cookie == 0)
		cookie = ((uintptr_t)time(NULL) * 2654435761u ^ (uintptr_t)getpid() << 16 ^ (uintptr_t)&cookie) | 1;
}

void *_encode_pointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ cookie);
}

void *_decode_pointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ cookie);
}

/* The allocator. The DLL keeps pointers in 4-byte fields, so its memory lies below 2 GB. Each block
 * has an 8-byte header with its size; a deleted block waits in a list for a new of the same size. */
#define ARENA_SIZE (256u << 20)

static char *arena_next, *arena_end;
static uint64_t *free_blocks;

void *new(unsigned size)
{
	uint64_t **link = &free_blocks;
	while (*link && (*link)[-1] != size)
		link = (uint64_t **)*link;
	if (*link) {
		uint64_t *block = *link;
		*link = (uint64_t *)*block;
		memset(block, 0, size);
		return block;
	}
	if (!arena_next) {
		for (uintptr_t hint = 0x10000000; hint < 0x80000000u - ARENA_SIZE; hint += ARENA_SIZE) {
			void *base = mmap((void *)hint, ARENA_SIZE, PROT_READ | PROT_WRITE,
					  MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
			if (base != MAP_FAILED) {
				arena_next = base;
				arena_end = arena_next + ARENA_SIZE;
				break;
			}
		}
	}
	size_t total = 8 + (((size ? size : 1) + 7) & ~7u);
	if (!arena_next || (size_t)(arena_end - arena_next) < total)
		return NULL;
	uint64_t *block = (uint64_t *)arena_next + 1;
	block[-1] = size;
	arena_next += total;
	return block;
}

void delete(void *pointer)
{
	if (pointer) {
		*(uint64_t **)pointer = free_blocks;
		free_blocks = pointer;
	}
}

typedef struct { double x, y, z; } position;

position *ConstructPosition(position *point, const position *source)
{
	*point = *source;
	return point;
}

/* The geometry library's lists. A point list's nodes hold their position 8 bytes in; a loop's nodes
 * also hold the point's flags. Every node starts with its link to the next. */
typedef struct listed { struct listed *next; } listed;
typedef struct { listed *first, *last; } list;
typedef struct LB_Pt_Node { struct LB_Pt_Node *next; position point; } LB_Pt_Node;
typedef struct LB_Loop_Node { struct LB_Loop_Node *next; position point; int flags; } LB_Loop_Node;
typedef struct { list outline; } LW_Hole;

static void append(list *to, void *added)
{
	if (to->last)
		to->last->next = added;
	else
		to->first = added;
	to->last = added;
}

void AppendPoint(list *points, const position *point)
{
	LB_Pt_Node *node = new(sizeof *node);
	node->point = *point;
	append(points, node);
}

LB_Pt_Node *FirstPoint(list *points)
{
	return (LB_Pt_Node *)points->first;
}

LB_Pt_Node *NextPoint(LB_Pt_Node *node)
{
	return node->next;
}

void AddPointToLoop(list *loop, const position *point, int flags)
{
	LB_Loop_Node *node = new(sizeof *node);
	node->point = *point;
	node->flags = flags;
	append(loop, node);
}

LB_Loop_Node *FirstLoopNode(list *loop)
{
	return (LB_Loop_Node *)loop->first;
}

LB_Loop_Node *NextLoopNode(LB_Loop_Node *node)
{
	return node->next;
}

void DestroyHoleMembers(LW_Hole *hole)
{
	listed *each = hole->outline.first;
	while (each) {
		listed *next = each->next;
		delete(each);
		each = next;
	}
	hole->outline.first = hole->outline.last = NULL;
}
