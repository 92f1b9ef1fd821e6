#!/usr/bin/env python3
"""Stand-in AI model server for tests and tries (stand-in, not a model).

It answers, on 127.0.0.1, the requests the WinSQL.ai providers send:
  Ollama API:            GET /api/tags, POST /api/chat
  OpenAI-style API:      GET .../models, POST .../chat/completions
                         (used by OpenAI, Azure OpenAI, Google Gemini and Meta Llama providers)
Each chat reply is computed from the request: it echoes the last user message and says how many
messages and which model it got. No model output is faked.

Usage: python3 ai_server.py [--port N] [--models a,b,c]
Port 0 (default) picks a free port; the first line printed is "PORT <n>".
"""
import argparse
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

MODELS = ["standin-echo", "standin-echo-large"]


def answer(body):
    messages = body.get("messages") or []
    users = [m.get("content", "") for m in messages if m.get("role") == "user"]
    question = users[-1] if users else ""
    return "Stand-in answer (model %s, %d messages): %s" % (body.get("model"), len(messages), question)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("ai_server: " + (fmt % args) + "\n")

    def send_json(self, code, obj):
        data = json.dumps(obj).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def read_json(self):
        length = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(length) if length else b""
        return json.loads(raw.decode("utf-8")) if raw else {}

    def authorized(self):
        auth = self.headers.get("Authorization") or ""
        if auth.startswith("Bearer ") and auth[7:].strip():
            return True
        self.send_json(401, {"error": {"message": "Missing API key.", "type": "invalid_request_error",
                                       "param": None, "code": "invalid_api_key"}})
        return False

    def do_GET(self):
        path = self.path.split("?")[0]
        if path == "/api/tags":
            self.send_json(200, {"models": [{"name": m, "model": m} for m in MODELS]})
        elif path.endswith("/models"):
            if self.authorized():
                self.send_json(200, {"object": "list",
                                     "data": [{"id": m, "object": "model", "owned_by": "stand-in"} for m in MODELS]})
        else:
            self.send_json(404, {"error": {"message": "Unknown path " + path, "type": "not_found"}})

    def do_POST(self):
        path = self.path.split("?")[0]
        try:
            body = self.read_json()
        except ValueError as e:
            self.send_json(400, {"error": {"message": "Invalid JSON: %s" % e, "type": "invalid_request_error"}})
            return
        if path == "/api/chat":
            if body.get("model") not in MODELS:
                self.send_json(404, {"error": "model '%s' not found" % body.get("model")})
                return
            self.send_json(200, {"model": body.get("model"), "done": True,
                                 "message": {"role": "assistant", "content": answer(body)}})
        elif path.endswith("/chat/completions"):
            if not self.authorized():
                return
            self.send_json(200, {"object": "chat.completion", "model": body.get("model"),
                                 "choices": [{"index": 0, "finish_reason": "stop",
                                              "message": {"role": "assistant", "content": answer(body)}}]})
        else:
            self.send_json(404, {"error": {"message": "Unknown path " + path, "type": "not_found"}})


def main():
    global MODELS
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=0)
    parser.add_argument("--models", default=",".join(MODELS))
    args = parser.parse_args()
    MODELS = [m for m in args.models.split(",") if m]
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("PORT %d" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
